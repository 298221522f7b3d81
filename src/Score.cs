using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved coin total once at scene start; later changes are not shown.
/// </summary>
public class Score : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		GetComponent<Text> ().text = PlayerPrefs.GetInt ("Coins").ToString ();

	}

}
