/*
 * Runs the shopping scene: on load it picks a number from 1 to 8, activates that character and
 * fills the demand display from one of seven item grids. It then handles the camera walk along the
 * shelves, pausing, the time-saving dialog, and leaving or restarting. The camera walks end in
 * iTween callbacks that land back on this object's dissableNextBtn or dissableBackBtn. Whether
 * next or back is on is also held in their sprite alpha (1 on, 0.5 off), which crossBtnFun reads
 * when the pause dialog closes. Run state lives in GameManager statics, which the home and again
 * handlers reset before loading a scene.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class shoppingScene : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake, so it refers to the most recently woken shoppingScene.
	/// </summary>
	public static shoppingScene instance;
	public GameObject pauseDialog, timeSavingDialog;
	public List<GameObject> grid_1_items, grid_2_items, grid_3_items, grid_4_items, grid_5_items, grid_6_items, grid_7_items;
	public List<GameObject> characters;
	public int gridNumber, characterNumber;
	public List<GameObject> gridItems;

	/// <summary>
	/// Sprites shown in gridItems; entry i of each list pairs with item i of the matching
	/// grid_N_items list.
	/// </summary>
	public List<Sprite> demanad_grid_1_items, demanad_grid_2_items, demanad_grid_3_items, demanad_grid_4_items, demanad_grid_5_items, demanad_grid_6_items, demanad_grid_7_items;
	public List<GameObject> cart_grid_1_items, cart_grid_2_items, cart_grid_3_items, cart_grid_4_items, cart_grid_5_items, cart_grid_6_items, cart_grid_7_items;
	public GameObject pauseText;

	void Awake () {
		instance = this;
		GameManager.LessTimeflag = true;

		// The integer Random.Range excludes its upper bound, so gridNumber is 1 to 8; for example,
		// 8 uses grid 7's items with characters[7].
		gridNumber = UnityEngine.Random.Range (1, 9);
		characterNumber = gridNumber;

		if (gridNumber == 1) {
			characters [0].SetActive (true);
			for (int i = 0; i < grid_1_items.Count; i++) {
				// Items are renamed item1, item2 and so on and tagged shoppingItems; that tag is
				// how the pause and dialog handlers find these colliders to switch them off and
				// on.
				grid_1_items [i].transform.name = "item" + (i + 1);
				grid_1_items [i].transform.tag = "shoppingItems";
				// gridItems and the demand sprite list must have at least as many entries as this
				// grid's item list, or the List indexer throws.
				gridItems [i].GetComponent<SpriteRenderer> ().sprite = demanad_grid_1_items [i];
			}
		}

		if (gridNumber == 2) {
			characters [1].SetActive (true);
			for (int i = 0; i < grid_2_items.Count; i++) {
				grid_2_items [i].transform.name = "item" + (i + 1);
				grid_2_items [i].transform.tag = "shoppingItems";
				gridItems [i].GetComponent<SpriteRenderer> ().sprite = demanad_grid_2_items [i];
			}
		}

		if (gridNumber == 3) {
			characters [2].SetActive (true);
			for (int i = 0; i < grid_3_items.Count; i++) {
				grid_3_items [i].transform.name = "item" + (i + 1);
				grid_3_items [i].transform.tag = "shoppingItems";
				gridItems [i].GetComponent<SpriteRenderer> ().sprite = demanad_grid_3_items [i];
			}
		}

		if (gridNumber == 4) {
			characters [3].SetActive (true);
			for (int i = 0; i < grid_4_items.Count; i++) {
				grid_4_items [i].transform.name = "item" + (i + 1);
				grid_4_items [i].transform.tag = "shoppingItems";
				gridItems [i].GetComponent<SpriteRenderer> ().sprite = demanad_grid_4_items [i];
			}
		}

		if (gridNumber == 5) {
			characters [4].SetActive (true);
			for (int i = 0; i < grid_5_items.Count; i++) {
				grid_5_items [i].transform.name = "item" + (i + 1);
				grid_5_items [i].transform.tag = "shoppingItems";
				gridItems [i].GetComponent<SpriteRenderer> ().sprite = demanad_grid_5_items [i];
			}
		}

		if (gridNumber == 6) {
			characters [5].SetActive (true);
			for (int i = 0; i < grid_6_items.Count; i++) {
				grid_6_items [i].transform.name = "item" + (i + 1);
				grid_6_items [i].transform.tag = "shoppingItems";
				gridItems [i].GetComponent<SpriteRenderer> ().sprite = demanad_grid_6_items [i];
			}
		}

		// Layouts 7 and 8 share the same items and differ only in which character is active.
		if (gridNumber == 7 || gridNumber == 8) {
			for (int i = 0; i < grid_7_items.Count; i++) {
				grid_7_items [i].transform.name = "item" + (i + 1);
				grid_7_items [i].transform.tag = "shoppingItems";
				gridItems [i].GetComponent<SpriteRenderer> ().sprite = demanad_grid_7_items [i];
			}

			if (gridNumber == 7) {
				characters [6].SetActive (true);
			} 

			if (gridNumber == 8) {
				characters [7].SetActive (true);
			}
		}

		// When the flag is set, the time bar is refilled from GameManager.timeTemp instead of
		// keeping its scene default; home and again clear the flag, so a fresh run starts with the
		// default bar.
		if (GameManager.timeResumeFlag) {
			GameObject.Find ("timeBar").GetComponent<Image> ().fillAmount = GameManager.timeTemp; 
		}
	}


	void Start () {
		Camera.main.aspect = 1.5f;
	}

	void nextBtnFun() {
		GameObject.Find ("walkingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("pickingItems").GetComponent<AudioSource> ().Play ();
		// gridNumber-1 maps 1 to 8 onto indices 0 to 7, the same character Awake activated.
		characters[gridNumber-1].GetComponent<Animator>().enabled = true;
		// The camera walks to local x 56 at speed 8, and on arrival iTween calls dissableNextBtn
		// on this object to end the walk animation and grey out next. Back is enabled at once so
		// the walk can be reversed partway.
		iTween.MoveTo( GameObject.Find("Main Camera") , iTween.Hash("x",56f,"speed",8f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","dissableNextBtn","onCompleteTarget",gameObject));
		GameObject.Find ("backBtn").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("backBtn").GetComponent<tk2dButton> ().enabled = true;
	}

	void backBtnFun() {
		GameObject.Find ("walkingSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("pickingItems").GetComponent<AudioSource> ().Play ();
		characters[gridNumber-1].GetComponent<Animator>().enabled = true;
		// The return walk goes to x -5.58 at speed 10 and ends in dissableBackBtn.
		iTween.MoveTo( GameObject.Find("Main Camera") , iTween.Hash("x",-5.58f,"speed",10f,"easetype",iTween.EaseType.linear,"islocal",true,"onComplete","dissableBackBtn","onCompleteTarget",gameObject));
		GameObject.Find ("nextBtn").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Halts the walk where it is without touching either button.
	/// </summary>
	void stopMovement() {
		GameObject.Find ("walkingSound").GetComponent<AudioSource> ().Stop ();
		characters[gridNumber-1].GetComponent<Animator>().enabled = false;
		iTween.Stop (GameObject.Find ("Main Camera"));
	}

	void dissableNextBtn () {
		GameObject.Find ("walkingSound").GetComponent<AudioSource> ().Stop ();
		characters[gridNumber-1].GetComponent<Animator>().enabled = false;
		// Alpha 0.5 marks the button as off; crossBtnFun later uses this alpha to decide whether
		// to re-enable it.
		GameObject.Find ("nextBtn").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.5f);
		GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("backBtn").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("backBtn").GetComponent<tk2dButton> ().enabled = true;
	}

	void dissableBackBtn () {
		GameObject.Find ("walkingSound").GetComponent<AudioSource> ().Stop ();
		characters[gridNumber-1].GetComponent<Animator>().enabled = false;
		GameObject.Find ("backBtn").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.5f);
		GameObject.Find ("backBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("nextBtn").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = true;
	}

	/// <summary>
	/// Opens the pause dialog and freezes input: the pause, time-saving, next and back buttons and
	/// every collider tagged hangedItems, shoppingItems or withoutHanged are disabled, and
	/// pauseFlag is cleared.
	/// </summary>
	void pauseBtnFun() {
		pauseText.SetActive (true);
		GameObject.Find ("playBtnSound").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("pauseBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("timeSavingBtn").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("backBtn").GetComponent<tk2dButton> ().enabled = false;

		pauseDialog.SetActive (true);
		GameManager.pauseFlag = false;
		GameObject.Find ("timingSound").GetComponent<AudioSource> ().Stop ();

		foreach (GameObject item in GameObject.FindGameObjectsWithTag("hangedItems"))
		{
			item.GetComponent<BoxCollider> ().enabled = false;
		}

		foreach (GameObject item in GameObject.FindGameObjectsWithTag("shoppingItems"))
		{
			item.GetComponent<BoxCollider> ().enabled = false;
		}	

		foreach (GameObject item in GameObject.FindGameObjectsWithTag("withoutHanged"))
		{
			item.GetComponent<BoxCollider> ().enabled = false;
		}	
	}

	/// <summary>
	/// num selects which dialog is closing: 1 for pause and 2 for time saving. Both cases set
	/// pauseFlag and LessTimeflag back to true.
	/// </summary>
	void crossBtnFun(int num) {
		
		GameObject.Find ("playBtnSound").GetComponent<AudioSource> ().Play ();

		pauseText.SetActive (false);
		GameManager.pauseFlag = true;
		GameManager.LessTimeflag = true;

		if (num == 1) {
			pauseDialog.SetActive (false);

			GameObject.Find ("pauseBtn").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("timeSavingBtn").GetComponent<tk2dButton> ().enabled = true;

			// Next and back are restored only if their sprite is fully opaque; for example, once
			// the walk has reached its end, next has alpha 0.5 and stays disabled.
			GameObject.Find ("nextBtn").GetComponent<tk2dButton> ().enabled = GameObject.Find ("nextBtn").GetComponent<SpriteRenderer> ().color.a == 1f;
			GameObject.Find ("backBtn").GetComponent<tk2dButton> ().enabled = GameObject.Find ("backBtn").GetComponent<SpriteRenderer> ().color.a == 1f;

			foreach (GameObject item in GameObject.FindGameObjectsWithTag("hangedItems"))
			{
				item.GetComponent<BoxCollider> ().enabled = true;
			}

			foreach (GameObject item in GameObject.FindGameObjectsWithTag("shoppingItems"))
			{
				item.GetComponent<BoxCollider> ().enabled = true;
			}	

			foreach (GameObject item in GameObject.FindGameObjectsWithTag("withoutHanged"))
			{
				item.GetComponent<BoxCollider> ().enabled = true;
			}	
		}

		// Opening the time-saving dialog disabled only pauseBtn, so only it is re-enabled here,
		// along with the item colliders.
		if (num == 2) {
			timeSavingDialog.SetActive (false);

			GameObject.Find ("pauseBtn").GetComponent<tk2dButton> ().enabled = true;

			foreach (GameObject item in GameObject.FindGameObjectsWithTag("hangedItems"))
			{
				item.GetComponent<BoxCollider> ().enabled = true;
			}

			foreach (GameObject item in GameObject.FindGameObjectsWithTag("shoppingItems"))
			{
				item.GetComponent<BoxCollider> ().enabled = true;
			}	

			foreach (GameObject item in GameObject.FindGameObjectsWithTag("withoutHanged"))
			{
				item.GetComponent<BoxCollider> ().enabled = true;
			}	
		}
	}

	/// <summary>
	/// Resets GameManager's run counters and flags to their starting values, then leaves through
	/// LoadingScene with SceneNumber 0. The dialog's home button is disabled first, so further taps
	/// on it do nothing.
	/// </summary>
	void homeBtnFun() {
		GameObject.Find ("playBtnSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("dialogHomeBtn").GetComponent<tk2dButton> ().enabled = false;
		GameManager.itemCount = 1;
		GameManager.timeFlag = true;
		GameManager.pauseFlag = true;
		GameManager.chTime = true;
		GameManager.cashCount = 0;
		GameManager.totalDrags = 0;
		GameManager.totalServedCustomers = 0;
		GameManager.Instance.itemCountIterator = 0;
		GameManager.LessTimeflag = true;
		GameManager.timeResumeFlag = false;
		Application.LoadLevel ("LoadingScene");
		LoadingScene.SceneNumber = 0;
	}

	/// <summary>
	/// Same reset as homeBtnFun, but reloads shoppingScene directly, so Awake draws a new random
	/// layout.
	/// </summary>
	void againBtnFun() {
		GameObject.Find ("playBtnSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("againBtn").GetComponent<tk2dButton> ().enabled = false;
		GameManager.itemCount = 1;
		GameManager.timeFlag = true;
		GameManager.pauseFlag = true;
		GameManager.chTime = true;
		GameManager.cashCount = 0;
		GameManager.totalDrags = 0;
		GameManager.totalServedCustomers = 0;
		GameManager.Instance.itemCountIterator = 0;
		GameManager.LessTimeflag = true;
		GameManager.timeResumeFlag = false;
		Application.LoadLevel ("shoppingScene");
	}

	/// <summary>
	/// Like pauseBtnFun, but shows timeSavingDialog and leaves next, back and timeSavingBtn
	/// enabled; crossBtnFun(2) undoes it.
	/// </summary>
	void timeSavingBtn() {

		GameObject.Find ("playBtnSound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("timingSound").GetComponent<AudioSource> ().Stop ();

		GameManager.pauseFlag = false;

		GameObject.Find ("pauseBtn").GetComponent<tk2dButton> ().enabled = false;

		timeSavingDialog.SetActive (true);

		foreach (GameObject item in GameObject.FindGameObjectsWithTag("hangedItems"))
		{
			item.GetComponent<BoxCollider> ().enabled = false;
		}

		foreach (GameObject item in GameObject.FindGameObjectsWithTag("shoppingItems"))
		{
			item.GetComponent<BoxCollider> ().enabled = false;
		}	

		foreach (GameObject item in GameObject.FindGameObjectsWithTag("withoutHanged"))
		{
			item.GetComponent<BoxCollider> ().enabled = false;
		}	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
