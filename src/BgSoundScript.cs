using UnityEngine;

/// <summary>
/// Keeps the background music object alive through scene loads so playback does not restart.
/// </summary>
public class BgSoundScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
