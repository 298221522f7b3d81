/*
 * Level-select button with press feedback. A click loads level one or returns to Menu. Levels two
 * to four load after a one-time payment in saved Coins and Serdce, which a stored flag remembers.
 */
using UnityEngine;

public class level1Easy : MonoBehaviour {
	public Sprite Norm;
	public Sprite Down;
	public string action;
	
	void OnMouseDown () {
		GetComponent<SpriteRenderer> ().sprite = Down;
	}
	
	void OnMouseUp () {
		GetComponent<SpriteRenderer> ().sprite = Norm;
		
	}
	
	void OnMouseUpAsButton (){
		switch (action) {
		case "level1":
			Application.LoadLevel("level1Easy");
			break;
		case "back":
			Application.LoadLevel("Menu");
			break;
			
		}
		// Level two costs 20 Coins and 5 Serdce and sets level2 to 1; for example, 25 Coins and 6
		// Serdce leave 5 and 1.
		if (PlayerPrefs.GetInt ("Coins") >= 20 && PlayerPrefs.GetInt ("Serdce") >= 5 && PlayerPrefs.GetInt ("level2") < 1) {
			PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt ("Coins") - 20);
			PlayerPrefs.SetInt("Serdce",PlayerPrefs.GetInt("Serdce") - 5);
			PlayerPrefs.SetInt("level2",1);
			switch (action) {
			case "level2":
				Application.LoadLevel("level2Easy");
				break;
			
			}
		}
		else if (PlayerPrefs.GetInt("level2") > 0) {
			switch (action) {
			case "level2":
				Application.LoadLevel("level2Easy");
				break;
		}
	}
		// Level three costs 100 Coins and 50 Serdce and stores 2 in level3, so the later check
		// needs level3 above 1.
		if (PlayerPrefs.GetInt ("Coins") >= 100 && PlayerPrefs.GetInt ("Serdce") >= 50 && PlayerPrefs.GetInt ("level3") < 2) {
			PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt ("Coins") - 100);
			PlayerPrefs.SetInt("Serdce",PlayerPrefs.GetInt("Serdce") - 50);
			PlayerPrefs.SetInt("level3",2);
			switch (action) {
			case "level3":
				Application.LoadLevel("level3Easy");
				break;
				
			}
		}
		else if (PlayerPrefs.GetInt("level3") > 1) {
			switch (action) {
			case "level3":
				Application.LoadLevel("level3Easy");
				break;
			}
		}
		// Level four costs 250 Coins and 50 Serdce, also needs the saved Level3 counter above 0,
		// and stores 3 in level4.
		if (PlayerPrefs.GetInt ("Coins") >= 250 && PlayerPrefs.GetInt ("Serdce") >= 50 && PlayerPrefs.GetInt ("level4") < 3 && PlayerPrefs.GetInt ("Level3")> 0 ) {
			PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt ("Coins") - 250);
			PlayerPrefs.SetInt("Serdce",PlayerPrefs.GetInt("Serdce") - 50);
			PlayerPrefs.SetInt("level4",3);
			switch (action) {
			case "level4":
				Application.LoadLevel("Level4Easy");
				break;
				
			}
		}
		else if (PlayerPrefs.GetInt("level4") > 2) {
			switch (action) {
			case "level4":
				Application.LoadLevel("Level4Easy");
				break;
			}
		}
	}
}
