/*
 * Drives the game through Host.Command the way a player would, then checks the loaded scene name,
 * saved PlayerPrefs values, label texts and printed lines. The constructor clears saved values and
 * ad support and lays out a fresh scene before each test. Run captures everything a batch of
 * commands prints, including Show's report after each command. Money seeds the coin and heart
 * totals that the shop and the labels read.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// One class, so the tests run one at a time over the shared static state; each starts a fresh scene.
public class GameTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test. Saved values are
	/// cleared before Load because Start handlers read them. Advertisement.shown is never reset, so
	/// the ad tests compare against a count taken first.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll ();
		Advertisement.isSupported = true;
		Host.Load ();
	}

	static string Run (params string[] lines) {
		// The previous writer is put back after the commands so later output reaches the real
		// console again.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		foreach (string line in lines)
			Host.Command (line);
		Console.SetOut (console);
		return output.ToString ();
	}

	static string Label (string name) {
		// Reads the Text of the last object with that name, as Host.Find resolves it.
		return Host.Find (name).GetComponent<Text> ().text;
	}

	static void Money (int coins, int hearts) {
		PlayerPrefs.SetInt ("Coins", coins);
		PlayerPrefs.SetInt ("Serdce", hearts);
	}

	[Fact]
	public void MenuButtonPressesAndLoadsOrOpensPage () {
		string output = Run ("click Play");
		// The sprite swap shows up between the press and the release.
		Assert.Contains ("pressed: Down\nreleased: Norm", output);
		Assert.Equal ("LevelEasy", Application.loadedLevelName);
		Assert.Contains ("open: https://profile.example/author", Run ("click Vk"));
	}

	[Fact]
	public void LevelSelectLoadsEasyOrMenuAndIgnoresOtherActions () {
		Run ("click LevelEasy");
		Assert.Equal ("LevelEasy", Application.loadedLevelName);
		Run ("click back");
		Assert.Equal ("Menu", Application.loadedLevelName);
		// With an action the script does not know, the button still releases, but no scene is
		// requested.
		Host.Find ("back").GetComponent<buttonlevelEasy> ().action = "other";
		Assert.Contains ("released: Norm", Run ("click back"));
		Assert.Null (Application.loadedLevelName);
	}

	[Fact]
	public void LevelShopLoadsLevelOneGoesBackAndSellsLevelTwo () {
		Run ("click level1");
		Assert.Equal ("level1Easy", Application.loadedLevelName);
		Run ("click shopBack");
		Assert.Equal ("Menu", Application.loadedLevelName);
		// 25 coins and 6 hearts leave 5 and 1 after buying level 2, so it costs 20 coins and 5
		// hearts.
		Money (25, 6);
		Run ("click level2");
		Assert.Equal ("level2Easy", Application.loadedLevelName);
		Assert.Equal (new [] { 5, 1, 1 }, new [] { PlayerPrefs.GetInt ("Coins"), PlayerPrefs.GetInt ("Serdce"), PlayerPrefs.GetInt ("level2") });
	}

	[Fact]
	public void ShopRunsEveryCheckOnAClickThenLoadsOwnedLevelsFree () {
		// One click on level3 buys both levels: 125 − 20 − 100 = 5 coins and 55 − 5 − 50 = 0
		// hearts, with level2 set to 1 and level3 set to 2. A second click with the level already
		// owned charges nothing.
		Money (125, 55);
		Run ("click level3");
		Assert.Equal ("level3Easy", Application.loadedLevelName);
		Assert.Equal (new [] { 5, 0, 1, 2 }, new [] { PlayerPrefs.GetInt ("Coins"), PlayerPrefs.GetInt ("Serdce"), PlayerPrefs.GetInt ("level2"), PlayerPrefs.GetInt ("level3") });
		Money (200, 60);
		Run ("click level3");
		Assert.Equal ("level3Easy", Application.loadedLevelName);
		Assert.Equal (200, PlayerPrefs.GetInt ("Coins"));
	}

	[Fact]
	public void ShopChargesAndLoadsNothingWithTooFewCoinsOrHearts () {
		// One short value at a time, 19 coins or 4 hearts, must leave both totals untouched.
		foreach (int[] money in new [] { new [] { 19, 5 }, new [] { 20, 4 } }) {
			Money (money[0], money[1]);
			Run ("click level2");
			Assert.Null (Application.loadedLevelName);
			Assert.Equal (money, new [] { PlayerPrefs.GetInt ("Coins"), PlayerPrefs.GetInt ("Serdce") });
		}
	}

	[Fact]
	public void LevelFourNeedsLevelThreeCounter () {
		PlayerPrefs.SetInt ("level2", 1);
		PlayerPrefs.SetInt ("level3", 2);
		Money (250, 50);
		Run ("click level4");
		Assert.Null (Application.loadedLevelName);
		// Picking up level3 sets the separate, case-sensitive key "Level3"; after that, 250 coins
		// and 50 hearts are both spent.
		Run ("enter Player level3", "click level4");
		Assert.Equal ("Level4Easy", Application.loadedLevelName);
		Assert.Equal (new [] { 0, 0, 3 }, new [] { PlayerPrefs.GetInt ("Coins"), PlayerPrefs.GetInt ("Serdce"), PlayerPrefs.GetInt ("level4") });
	}

	[Fact]
	public void GameOverButtonsReplayLevelsOrGoHome () {
		foreach (string[] pair in new [] { new [] { "Repit1", "Level1Easy" }, new [] { "Repit2", "Level2Easy" }, new [] { "Repit3", "Level3Easy" }, new [] { "Repit4", "Level4Easy" }, new [] { "Home", "LevelEasy" } }) {
			Assert.Contains ("pressed: Down\nreleased: Norm", Run ("click " + pair[0]));
			Assert.Equal (pair[1], Application.loadedLevelName);
		}
	}

	[Fact]
	public void MusicStartsFromSavedChoiceAndClickFlipsIt () {
		// Saved before Load so that Music's Start reads "no".
		PlayerPrefs.SetString ("Music", "no");
		Host.Load ();
		Assert.False (Host.Find ("MusicOn").activeSelf);
		Assert.True (Host.Find ("MusicOff").activeSelf);
		Run ("click Music");
		Assert.Equal ("yes", PlayerPrefs.GetString ("Music"));
		Assert.True (Host.Find ("MusicOn").activeSelf);
		Run ("click Music");
		Assert.Equal ("no", PlayerPrefs.GetString ("Music"));
		Assert.True (Host.Find ("MusicOff").activeSelf);
	}

	[Fact]
	public void GroundedRunnerJumpsOnTap () {
		Assert.Contains ("sound: jump", Run ("tap"));
		Assert.Equal (2f, Host.Find ("Player").GetComponent<Rigidbody2D> ().velocity.y);
	}

	[Fact]
	public void RunnerInTheAirDoesNotJump () {
		// Lifted far from the Ground object at y −0.1, so the tap finds no ground.
		Host.Find ("Player").transform.position = new Vector3 (0, 5, 0);
		Assert.DoesNotContain ("sound", Run ("tap"));
		Assert.Equal (0f, Host.Find ("Player").GetComponent<Rigidbody2D> ().velocity.y);
	}

	[Fact]
	public void NoSoundWhenMusicIsOff () {
		PlayerPrefs.SetString ("Music", "no");
		// Sounds go silent, but the jump and the pickups still take effect.
		Assert.DoesNotContain ("sound", Run ("tap", "enter Player Coins", "enter Player Health"));
		Assert.Equal (2f, Host.Find ("Player").GetComponent<Rigidbody2D> ().velocity.y);
		Assert.Equal (1, PlayerPrefs.GetInt ("Serdce"));
	}

	[Fact]
	public void RunnerCollectsPickupsAndShowsTotals () {
		string output = Run ("enter Player Coins", "enter Player Health", "enter Player level1", "enter Player level2", "enter Player level3", "enter Player level4");
		Assert.Contains ("sound: coin", output);
		Assert.Contains ("sound: heart", output);
		Assert.Null (Host.Find ("Coins"));
		Assert.Equal ("1", Label ("PlayerCoins"));
		Assert.Equal ("1", Label ("PlayerSerdce"));
		// The lowercase pickup tags are saved under the keys Level, Level2, Level3 and Level4.
		foreach (string key in new [] { "Coins", "Serdce", "Level", "Level2", "Level3", "Level4" })
			Assert.Equal (1, PlayerPrefs.GetInt (key));
		// New saved totals appear on the labels after just one frame.
		Money (7, 8);
		Run ("frames 1");
		Assert.Equal ("7", Label ("PlayerCoins"));
		Assert.Equal ("8", Label ("PlayerSerdce"));
		Assert.True (Advertisement.IsReady ());
		Advertisement.isSupported = false;
		Assert.Contains ("log: Platform is not support", Run ("hit Player win"));
	}

	[Fact]
	public void RunnerDeathsLoadGameOverScenes () {
		// The fourth tag is lowercase.
		string[] tags = { "Died1", "Died2", "Died3", "died4" };
		for (int i = 0; i < 4; i++) {
			Run ("hit Player " + tags[i]);
			Assert.Equal ("GameOver" + (i + 1), Application.loadedLevelName);
		}
	}

	[Fact]
	public void OnlyEveryTenthDeathShowsAnAd () {
		int shown = Advertisement.shown;
		for (int i = 0; i < 10; i++)
			Run ("hit Player Died1");
		Assert.Equal (shown + 1, Advertisement.shown);
	}

	[Fact]
	public void RunnerFinishLoadsWinScenesOrExitsAfterAnAd () {
		Run ("hit Player win");
		Assert.Equal ("Levelwin", Application.loadedLevelName);
		Run ("hit Player win1");
		Assert.Equal ("Levelwin 1", Application.loadedLevelName);
		int shown = Advertisement.shown;
		Run ("hit Player Vixod");
		Assert.Equal ("LevelEasy", Application.loadedLevelName);
		Assert.Equal (shown + 1, Advertisement.shown);
	}

	[Fact]
	public void WorldScrollsChildrenLeft () {
		// Six frames last 0.1 s, so a shift of 0.5 means five units a second; the comparison uses
		// four decimal places.
		Run ("frames 6");
		Assert.Equal (-0.5, Host.Find ("Block1").transform.position.x, 4);
		Assert.Equal (9.5, Host.Find ("Block2").transform.position.x, 4);
	}

	[Fact]
	public void CoinCollectorCountsCoinsOnly () {
		// The entering object is named Coin and tagged Coins; the Rock tag adds nothing.
		Run ("enter Money Coin Coins");
		Assert.Equal (1, PlayerPrefs.GetInt ("Coins"));
		Assert.Equal ("1", Label ("MoneyText"));
		Run ("enter Money Rock Rock");
		Assert.Equal (1, PlayerPrefs.GetInt ("Coins"));
	}

	[Fact]
	public void CoinAndHeartLabelsShowSavedTotalsAtStart () {
		// Saved before Load so the labels' Start reads them.
		Money (3, 4);
		Host.Load ();
		Assert.Equal ("3", Label ("Score"));
		Assert.Equal ("4", Label ("Serdce"));
	}

	[Fact]
	public void LevelCountersShowSavedValuesEveryFrame () {
		string[] keys = { "Level", "Level2", "Level3", "Level4" };
		// Each key gets a different value, 5 to 8, so a label showing the wrong key would fail.
		for (int i = 0; i < 4; i++)
			PlayerPrefs.SetInt (keys[i], i + 5);
		Run ("frames 1");
		for (int i = 0; i < 4; i++)
			Assert.Equal ((i + 5).ToString (), Label ("Level" + (i + 1)));
	}
}
