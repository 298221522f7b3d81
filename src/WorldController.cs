using UnityEngine;

/// <summary>
/// Moves every child leftward instead of moving the player, giving the scrolling effect.
/// </summary>
public class WorldController : MonoBehaviour {
	public float scrollSpeed = 5.0f;
	// Use this for initialization
	void Start ()
	{

	}	
	// Update is called once per frame
	void Update ()
	{
		for (int i = 0; i < transform.childCount; i++) {
			GameObject currentChallenge = transform.GetChild(i).gameObject;
			ScrollChallenge(currentChallenge);
		}
	}
	void ScrollChallenge(GameObject currentChallenge)
	{
		// Multiplying by deltaTime keeps speed in units per second: at 5 and 60 fps each step is
		// about 0.083.
		currentChallenge.transform.position -= Vector3.right * (scrollSpeed * Time.deltaTime); 
	}
}
