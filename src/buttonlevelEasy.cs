/*
 * Shows Down while pressed and Norm after. A full click loads LevelEasy or, for back, Menu, and
 * ignores other actions.
 */
using UnityEngine;

public class buttonlevelEasy : MonoBehaviour {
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
		case "LevelEasy":
			Application.LoadLevel("LevelEasy");
			break;
		case "back":
			Application.LoadLevel("Menu");
			break;

		}
	}
}
