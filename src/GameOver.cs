/*
 * Shows the Down sprite while pressed and Norm on release. A completed click loads the scene named
 * by the action string, either a level or the easy level list, and an unmatched action does
 * nothing.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {
	public Sprite Norm;
	public Sprite Down;
	
		void OnMouseDown () {
			GetComponent<SpriteRenderer> ().sprite = Down;
		}
		
		void OnMouseUp () {
			GetComponent<SpriteRenderer> ().sprite = Norm;
			
		}
		public string action;
		void OnMouseUpAsButton (){
			switch (action) {
			case "Repit1":
				Application.LoadLevel("Level1Easy");
				break;
			case "Repit2":
				Application.LoadLevel("Level2Easy");
				break;
			case "Repit3":
				Application.LoadLevel("Level3Easy");
				break;
			case "Repit4":
				Application.LoadLevel("Level4Easy");
				break;
			case "Home":
				Application.LoadLevel("LevelEasy");
				break;
			
			}
		}
		
	}
