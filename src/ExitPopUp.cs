/*
 * Shows an exit confirmation on the Escape key and hides any assigned main-page buttons while it
 * is open. Its button handlers quit the app, close the popup and restore those buttons, or open
 * the Android rate and more-fun links, each playing a click sound first.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitPopUp : MonoBehaviour {

	public GameObject ExitPopBg;
	public GameObject playOfMainPage;
	public GameObject rateOfMainPage;
	public GameObject moreFunOfMainPage;
	public AudioSource buttonAudioSource;
	public AudioClip buttonClickSound;
	public string RateUs_Android;
	public string MoreFun_Android;
	public string RateUs_iOS;
	public string MoreFun_iOS;

	public Color[] arrayOfColors = new Color[7];

	// Use this for initialization
	void Start () {
		
		ExitPopBg.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
		// GetKey stays true every frame the key is held, so the activeSelf check keeps this from
		// running again while the popup is already open.
		if (Input.GetKey (KeyCode.Escape) && ExitPopBg.activeSelf == false) {	//Android Back Button
			Debug.Log("Exit Button Pressed");
			ExitPopBg.SetActive (true);
			// Each main-page button is optional; the null checks let scenes without it reuse this
			// script.
			if(playOfMainPage!=null){
				playOfMainPage.SetActive (false); // other scene button
			}
			if(rateOfMainPage!=null){
				rateOfMainPage.SetActive (false);  // other scene button
			}
			if(moreFunOfMainPage!=null){
				moreFunOfMainPage.SetActive (false);  // other scene button
			}
		} 

	}//update

	public void YesButton(){
		buttonAudioSource.PlayOneShot(buttonClickSound); 
		Application.Quit();
	}

	public void NoButton(){
		buttonAudioSource.PlayOneShot(buttonClickSound);
		// The popup image colour is reset to white before hiding, so it shows white the next time
		// it opens.
		ExitPopBg.GetComponent<Image>().color = Color.white;
		ExitPopBg.SetActive(false);
		if(playOfMainPage!=null){
				playOfMainPage.SetActive (true);
			}
			if(rateOfMainPage!=null){
				rateOfMainPage.SetActive (true);  
			}
			if(moreFunOfMainPage!=null){
				moreFunOfMainPage.SetActive (true);
			}
	}
	public void rateButton(){
		buttonAudioSource.PlayOneShot(buttonClickSound);
        // Uses the Android link on every platform.
        Application.OpenURL(RateUs_Android);
	}
	public void moreFunButton(){
		buttonAudioSource.PlayOneShot(buttonClickSound);
	        Application.OpenURL(MoreFun_Android);
	}
}//class
