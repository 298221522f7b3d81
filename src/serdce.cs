using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the saved heart total once at scene start; later changes are not shown.
/// </summary>
public class Serdce : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		 
		GetComponent<Text> ().text = PlayerPrefs.GetInt ("Serdce").ToString ();
		
	}
}
