/*
 * Drives the player: a jump impulse when grounded, pickups that raise saved counters, and
 * collisions that end or finish a level by loading another scene. Update reads the grounded flag
 * that the ground check in FixedUpdate sets, and rewrites both counter texts every frame from the
 * saved values. Sounds play only while the saved Music setting is not no. Deaths share a static
 * counter across scene loads, so an ad shows on every tenth death when one is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class Player : MonoBehaviour {

		public float speed = 2.0f;
		private Rigidbody2D body;
		private bool isGrounded;
		public Text CoinsText;
		public Text SerdceText;
		public AudioClip jump;
		public AudioClip Coins;
		public AudioClip Serdce;
	/// <summary>
	/// Static, so the count carries over the scene reload after each death and drives the ad
	/// cadence.
	/// </summary>
	static int advCount;

		void Start (){
			body = GetComponent <Rigidbody2D> ();
		if (Advertisement.isSupported) {
			Advertisement.Initialize ("YOUR_GAME_ID",false);
		}
		else {
			Debug.Log ("Platform is not support");
		}
		}

		void FixedUpdate (){
			CheckGround ();
		}

		void Update (){
			//jump
			if (isGrounded&&Input.GetButtonDown("Fire1"))
			{
				// Impulse applies the whole speed value at once, so speed acts as jump strength,
				// not as running speed.
				body.AddForce( Vector2.up*speed,ForceMode2D.Impulse);
				if (PlayerPrefs.GetString("Music")!="no")
				{
					GetComponent<AudioSource>().clip = jump;
					GetComponent<AudioSource>().Play();
				}
			}
			SerdceText.text = PlayerPrefs.GetInt ("Serdce").ToString();
		CoinsText.text = PlayerPrefs.GetInt ("Coins").ToString();
		}
		void CheckGround () {
			// The overlap circle also finds the player's own collider, so grounded needs more than
			// one hit; triggers such as pickups are not ground.
			Collider2D[] colliders = System.Array.FindAll (Physics2D.OverlapCircleAll (transform.position,0.2f), c => !c.isTrigger);
			isGrounded = colliders.Length >1;
					
		}
	void OnTriggerEnter2D (Collider2D col)
	{
		// Pickups are matched by object name, not tag, and each one is removed from the scene when
		// collected.
		if (col.gameObject.name == "Coins") {
			Destroy(col.gameObject);
			PlayerPrefs.SetInt ("Coins", PlayerPrefs.GetInt ("Coins") + 1);
			CoinsText.text = PlayerPrefs.GetInt ("Coins").ToString ();
			if (PlayerPrefs.GetString("Music")!="no")
			{
				GetComponent<AudioSource>().clip = Coins;
				GetComponent<AudioSource>().Play();
			}

		}
			
		if (col.gameObject.name == "Health"){
			Destroy(col.gameObject);
			PlayerPrefs.SetInt ("Serdce", PlayerPrefs.GetInt ("Serdce") + 1);
			SerdceText.text =PlayerPrefs.GetInt ("Serdce").ToString ();
			if (PlayerPrefs.GetString("Music")!="no")
			{
				GetComponent<AudioSource>().clip = Serdce;
				GetComponent<AudioSource>().Play();
			}
		}			
		// Each level marker raises its own saved counter, and the level1 screen displays these
		// counters.
		if (col.gameObject.name == "level1") {
			Destroy(col.gameObject);
			PlayerPrefs.SetInt ("Level", PlayerPrefs.GetInt ("Level") + 1);
			
		}
		if (col.gameObject.name == "level2") {
			Destroy(col.gameObject);
			PlayerPrefs.SetInt ("Level2", PlayerPrefs.GetInt ("Level2") + 1);
		}
		if (col.gameObject.name == "level3") {
			Destroy(col.gameObject);
			PlayerPrefs.SetInt ("Level3", PlayerPrefs.GetInt ("Level3") + 1);
		}
		if (col.gameObject.name == "level4") {
			Destroy(col.gameObject);
			PlayerPrefs.SetInt ("Level4", PlayerPrefs.GetInt ("Level4") + 1);
		}
	}

	void OnCollisionEnter2D (Collision2D col)
	{
		//Destory	
		if (col.gameObject.tag == "Died1") {
			advCount++;
			// When advCount is 10, 20, 30 and so on, the modulo is 0 and an ad shows if one is
			// ready; at 11 it is 1 and no ad shows.
			if (Advertisement.IsReady () && advCount %10 == 0) 
			{
				Advertisement.Show ();
			}
			Destroy (gameObject);
			Application.LoadLevel ("GameOver1");
		}

		if (col.gameObject.tag == "Died2") {
			advCount++;
			if (Advertisement.IsReady () && advCount %10 == 0) 
			{
				Advertisement.Show ();
			}
			Destroy (gameObject);
			Application.LoadLevel ("GameOver2");

		}
		if (col.gameObject.tag == "Died3") {
			advCount++;
			if (Advertisement.IsReady () && advCount %10 == 0) 
			{
				Advertisement.Show ();
			}
			Destroy (gameObject);
			Application.LoadLevel ("GameOver3");

		}
		if (col.gameObject.tag == "died4") {
			advCount++;
			if (Advertisement.IsReady () && advCount %10 == 0) 
			{
				Advertisement.Show ();
			}
			Destroy (gameObject);
			Application.LoadLevel ("GameOver4");

		}
		// Win and exit collisions keep the player and do not count toward the ad cadence, while
		// the exit shows an ad whenever one is ready.
		if (col.gameObject.tag == "win"){
			Application.LoadLevel("Levelwin");
		}
		if (col.gameObject.tag == "win1") {
			Application.LoadLevel("Levelwin 1");
		}
		if (col.gameObject.tag == "Vixod"){
			if (Advertisement.IsReady ()) 
			{
				Advertisement.Show ();
			}
			Application.LoadLevel ("LevelEasy");
		}
	}





	}
