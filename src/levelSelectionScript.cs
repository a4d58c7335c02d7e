/*
 * Drives the level-select screen: on wake it unlocks level buttons up to the saved unlockLevels
 * value and shows the coin total, writing 250 starting coins on first run. Three level grids slide
 * sideways with iTween as the next and back buttons step index between 0 and 2, and each button's
 * sprite alpha shows whether it is active. Choosing a level stores it in GameManager.levelNumber
 * and the static levelSelected, then loads LoadingScene with SceneNumber 2.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levelSelectionScript : MonoBehaviour {

	public List<GameObject> levelButtons;
	public List<GameObject> levelGrids;


	/// <summary>
	/// Static, so the chosen level stays readable after the scene changes.
	/// </summary>
	public static int levelSelected;
	/// <summary>
	/// Index of the grid currently at local x 0; nextBtn and backBtn keep it between 0 and 2.
	/// </summary>
	int index = 0;

	// Use this for initialization
	void Awake ()
	{	int level = PlayerPrefs.GetInt ("unlockLevels");

		// The bound is inclusive: a stored value of 2 shows and enables buttons 0, 1 and 2, and
		// with no saved value GetInt returns 0, so only the first button is active.
		for (int i = 0; i <= level; i++) {
			levelButtons [i].GetComponent<tk2dButton> ().enabled = true;
			levelButtons [i].GetComponent<SpriteRenderer> ().enabled = true;
		}

		int temp = PlayerPrefs.GetInt ("tempValue");

		// tempValue is 0 only until this branch has run once; it is then saved as 1, so the
		// 250-coin starting balance is written a single time.
		if (temp == 0) {
			PlayerPrefs.SetInt ("totalCollectedCoins", 250);
			int totalCoins = PlayerPrefs.GetInt ("totalCollectedCoins");
			GameObject.Find ("totalCoinsText").GetComponent<Text> ().text = totalCoins.ToString ();
			temp++;
			PlayerPrefs.SetInt ("tempValue", temp);
		} else {
			int totalCoins = PlayerPrefs.GetInt ("totalCollectedCoins");
			GameObject.Find ("totalCoinsText").GetComponent<Text> ().text = totalCoins.ToString ();
		}
	}

	void Start() {
		GameObject.Find ("bgSound").GetComponent<AudioSource> ().Play ();
		Camera.main.aspect = 1.5f;
		// Grid 0 is showing at start, so there is nothing to go back to.
		GameObject.Find ("backBtn").GetComponent<tk2dButton> ().enabled = false;
	}

	void nextBtn() {
		
		GameObject.Find ("pickingSound").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("backBtn").GetComponent<SpriteRenderer> ().color = new Color (241f, 0f, 255f, 1f);
		GameObject.Find ("backBtn").GetComponent<tk2dButton> ().enabled = true;
		// The current grid slides left to local x -7.5 while the next one moves in to 0.
		iTween.MoveTo(levelGrids[index],iTween.Hash("x",-7.5f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"islocal",true));
		index++;
		iTween.MoveTo(levelGrids[index],iTween.Hash("x",0f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"islocal",true));

		// Grid 2 is the last one, so next is dimmed and disabled.
		if (index == 2) {
			GameObject.Find ("nextBtn").GetComponent<SpriteRenderer> ().color = new Color (241f, 0f, 255f, 0.5f);
			GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = false;

			GameObject.Find ("backBtn").GetComponent<SpriteRenderer> ().color = new Color (241f, 0f, 255f, 1f);
			GameObject.Find ("backBtn").GetComponent<tk2dButton> ().enabled = true;
		}
	}

	void backBtn() {
		
		GameObject.Find ("pickingSound").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("nextBtn").GetComponent<SpriteRenderer> ().color = new Color (241f, 0f, 255f, 1f);
		GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = true;

		// Reverse slide: the current grid leaves to the right at 7.24.
		iTween.MoveTo(levelGrids[index],iTween.Hash("x",7.24f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"islocal",true));
		index--;
		iTween.MoveTo(levelGrids[index],iTween.Hash("x",0f,"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"islocal",true));

		if (index == 0) {
			GameObject.Find ("backBtn").GetComponent<SpriteRenderer> ().color = new Color (241f, 0f, 255f, 0.5f);
			GameObject.Find ("backBtn").GetComponent<tk2dButton> ().enabled = false;
			
			GameObject.Find ("nextBtn").GetComponent<SpriteRenderer> ().color = new Color (241f, 0f, 255f, 1f);
			GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = true;
		}
	}

	void levelSelection(int level) {

		GameObject.Find ("playBtnSound").GetComponent<AudioSource> ().Play ();

		GameManager.levelNumber = level;
		levelSelected = level;
		Application.LoadLevel ("LoadingScene");
		LoadingScene.SceneNumber = 2;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
