/*
 * Shows Down while pressed and Norm after. A full click either loads LevelEasy or, for Vk, opens
 * an external page.
 */
using UnityEngine;

public class buttonMenu : MonoBehaviour {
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
		case "Play":
			Application.LoadLevel("LevelEasy");
			break;
		case "Vk":
			Application.OpenURL("https://profile.example/author");
			break;
		
		}
	}
}
