/*
 * Touching a Coins-tagged trigger adds one to the saved Coins count and shows the new total.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoneyController : MonoBehaviour {
	
	public Text money;
	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.tag == "Coins") {
			PlayerPrefs.SetInt ("Coins",PlayerPrefs.GetInt ("Coins") + 1);
			money.text =PlayerPrefs.GetInt ("Coins").ToString();
		}
	}
}
