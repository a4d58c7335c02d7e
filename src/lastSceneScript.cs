/*
 * Shows the character carried over from the dress-up scene at the origin at a third of its scale.
 * The home button calls DorbeVan.ShowInterstitial, destroys the carried character and returns
 * through the loading scene.
 */
using UnityEngine;

public class lastSceneScript : MonoBehaviour {


	void Awake(){
		// GameManager.Instance.lastCharacter must have been set before this scene loads, or
		// accessing its transform throws.
		GameManager.Instance.lastCharacter.transform.position = new Vector2(0f,0f);
		GameManager.Instance.lastCharacter.transform.localScale = new Vector2(0.33f,0.33f);
		GameManager.Instance.lastCharacter.SetActive(true);
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void goToHomeScene(){
		DorbeVan.ShowInterstitial();
		// Destroyed explicitly because DontDestroyOnLoad would otherwise carry it into the home
		// scene.
		Object.Destroy(GameManager.Instance.lastCharacter);
		Application.LoadLevel("LoadingScene");
		LoadingScene.SceneNumber = 0;
	}
}
