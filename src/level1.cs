/*
 * Copies the four saved level counters, which Player raises on touching level markers, into their
 * texts every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class level1 : MonoBehaviour {
	public Text Level1Text;
	public Text Level2Text;
	public Text Level3Text;
	public Text Level4Text;

	void Update () {
		Level1Text.text = PlayerPrefs.GetInt ("Level").ToString();
		Level2Text.text = PlayerPrefs.GetInt ("Level2").ToString();
		Level3Text.text = PlayerPrefs.GetInt ("Level3").ToString();
		Level4Text.text = PlayerPrefs.GetInt ("Level4").ToString();
	}
}
