/*
 * Toggles a saved Music setting between no and yes on click, showing m_on or m_off to match. Start
 * restores the same display from the saved value.
 */
using UnityEngine;

public class Music : MonoBehaviour {
	public string action;
	public GameObject m_on;
	public GameObject m_off;
	// Use this for initialization
	void Start ()
	{
		// Any value other than no, including an unset key, shows music as on.
		if (PlayerPrefs.GetString("Music")=="no")
		{
			m_on.SetActive(false);
			m_off.SetActive(true);
		}
		else
		{
			m_on.SetActive(true);
			m_off.SetActive(false);
		}	}
	
	
	void OnMouseUpAsButton()
	{
		switch (action) {
		case "Music":
			if (PlayerPrefs.GetString("Music")!="no")
			{
				PlayerPrefs.SetString("Music","no");
				m_on.SetActive(false);
				m_off.SetActive(true);
			}
			else
			{
				PlayerPrefs.SetString("Music","yes");
				m_on.SetActive(true);
				m_off.SetActive(false);
			}
			break;
		
		}
	}
}
