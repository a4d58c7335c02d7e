/*
 * Drives a dress-up screen with six categories: dresses, hairs, shoes, necklaces, eyelashes and
 * lipstick. Each category button slides its grid to local x 971 and the other five to 1379.95, and
 * camera zoom triggers fire only when the choice switches between the first three categories and
 * the last three. Selection handlers either enable one object from a list or swap a sprite. Any
 * selection reveals the next-scene button. The next-scene call parks the dressed character in
 * GameManager so lastSceneScript can show it.
 */
using System.Collections.Generic;
using UnityEngine;

public class DressUpScript : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so other scripts can reach this component without a reference.
    /// </summary>
    public static DressUpScript instance;
    public GameObject goToNextScene;
    public GameObject mainCamera;
    public GameObject dressBtn;
    public GameObject hairBtn;
    public GameObject shoeBtn;

    public GameObject selectionGrid;
    public GameObject dressesGrid;
    public GameObject hairsGrid;
    public GameObject shoesGrid;
    public GameObject necklaceGrid;
    public GameObject eyeLashesGrid;
    public GameObject lipstickGrid;

    public ParticleSystem dressParticles;
    public ParticleSystem hairParticles;
    public ParticleSystem shoeParticles;
    public ParticleSystem necklaceParticles;

    /// <summary>
    /// Awake replaces any list assigned in the Inspector with an empty one, and Start then adds
    /// only the dresses, hairs and shoes grids.
    /// </summary>
    public List<GameObject> grids;
    public List<GameObject> characterDresses;
    public List<GameObject> characterHairs;
    public List<GameObject> necklacePairs;

    public List<Sprite> characterShoes;
    public List<Sprite> eyeLashes;
    public List<Sprite> eyeBallLashes;
    public List<Sprite> lipstickColors;
    public GameObject characterShoe;
    public GameObject characterEyeLash;
    public GameObject characterLeftEyeLash;
    public GameObject characterRightEyeLash;
    public GameObject characterLipstick;

    /// <summary>
    /// These two flags remember which camera trigger is due next. zoomInflag is set by the dress,
    /// hair and shoe buttons and zoomOutflag by the other three, so each trigger fires only on a
    /// switch between the two groups.
    /// </summary>
    bool zoomInflag = false;
    bool zoomOutflag = false;
    /// <summary>
    /// Only its zero value is tested: while no category button has been pressed, the first
    /// necklace, eyelash or lipstick press still zooms in.
    /// </summary>
    int counter;

    public GameObject character;
    public AudioSource clickSound;


    void Awake() {
		instance = this;

        grids = new List<GameObject>();

        zoomInflag = false;
        zoomOutflag = false;
    }
  
    void Start () {
        counter = 0;

        

        grids.Add(dressesGrid);
        grids.Add(hairsGrid);
        grids.Add(shoesGrid);

        // Slides the selection grid to local x -971 over 0.5 seconds when the scene opens.
        iTween.MoveTo(selectionGrid, iTween.Hash("x",-971f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
    
    }

    public void goToNextSceneFun(){
        // The character is deactivated and marked DontDestroyOnLoad so it survives the scene
        // change; lastSceneScript reactivates it. DontDestroyOnLoad keeps only root objects, so
        // the character must have no parent.
        GameManager.Instance.lastCharacter = character;
		GameManager.Instance.lastCharacter.SetActive(false);
		Object.DontDestroyOnLoad(GameManager.Instance.lastCharacter);
		Application.LoadLevel("LoadingScene");
        // LoadingScene reads this static to choose the scene it loads next.
        LoadingScene.SceneNumber = 6;
    }

    public void dressesBtnFun(){
        clickSound.Play();

        // Any value above zero stops the necklace, eyelash and lipstick buttons from setting
        // zoomInflag themselves.
        counter += 1;

        zoomInflag = true;

        // Trace: necklace pressed first sets zoomOutflag, so a following dress press fires zoomOut
        // and clears it, and a second dress press fires nothing.
        if(zoomOutflag){
            mainCamera.GetComponent<Animator>().SetTrigger("zoomOut");
        }


        iTween.MoveTo(hairsGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(shoesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(dressesGrid, iTween.Hash("x",971f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(necklaceGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        iTween.MoveTo(eyeLashesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        iTween.MoveTo(lipstickGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        // Cleared so repeated presses within the dress, hair and shoe group do not fire zoomOut
        // again.
        zoomOutflag = false;

    }



    /// <summary>
    /// Same steps as dressesBtnFun; only the hairs grid moves to x 971.
    /// </summary>
    public void hairsBtnFun(){
        clickSound.Play();

        counter += 1;

        zoomInflag = true;

        if(zoomOutflag){
            mainCamera.GetComponent<Animator>().SetTrigger("zoomOut");
        }

        iTween.MoveTo(hairsGrid, iTween.Hash("x",971f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(shoesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(dressesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(necklaceGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        iTween.MoveTo(eyeLashesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        iTween.MoveTo(lipstickGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        zoomOutflag = false;

    }

    /// <summary>
    /// Same steps as dressesBtnFun; only the shoes grid moves to x 971.
    /// </summary>
    public void shoesBtnFun(){
        clickSound.Play();

        counter += 1;

        zoomInflag = true;

        if(zoomOutflag){
            mainCamera.GetComponent<Animator>().SetTrigger("zoomOut");
        }

        iTween.MoveTo(hairsGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(shoesGrid, iTween.Hash("x",971f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(dressesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(necklaceGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        iTween.MoveTo(eyeLashesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        iTween.MoveTo(lipstickGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        zoomOutflag = false;
    }

    public void necklaceBtnFun(){
        clickSound.Play();

        // Trace from a fresh scene: counter 0 becomes 1 and zoomInflag is set, so zoomIn fires. A
        // second press here or on eyelash or lipstick finds zoomInflag cleared and fires nothing
        // until a dress, hair or shoe press sets it again.
        if(counter == 0){
            counter += 1;
            zoomInflag = true;
        }


        zoomOutflag = true;


        if(zoomInflag){
            mainCamera.GetComponent<Animator>().SetTrigger("zoomIn");
        }

        iTween.MoveTo(hairsGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(shoesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(dressesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(necklaceGrid, iTween.Hash("x",971f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        iTween.MoveTo(eyeLashesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        iTween.MoveTo(lipstickGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        // Cleared so later presses in the necklace, eyelash and lipstick group do not fire zoomIn
        // again.
        zoomInflag = false;
    }

    /// <summary>
    /// Same steps as necklaceBtnFun; only the eyelashes grid moves to x 971.
    /// </summary>
    public void eyelashBtnFun(){
        clickSound.Play();

        if(counter == 0){
            counter += 1;
            zoomInflag = true;
        }

        zoomOutflag = true;


        if(zoomInflag){
            mainCamera.GetComponent<Animator>().SetTrigger("zoomIn");
        }

        iTween.MoveTo(hairsGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(shoesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(dressesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(necklaceGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        iTween.MoveTo(eyeLashesGrid, iTween.Hash("x",971f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        iTween.MoveTo(lipstickGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        zoomInflag = false;
    }

    /// <summary>
    /// Same steps as necklaceBtnFun; only the lipstick grid moves to x 971.
    /// </summary>
    public void lipstickBtnFun(){
        clickSound.Play();

        if(counter == 0){
            counter += 1;
            zoomInflag = true;
        }

        zoomOutflag = true;


        if(zoomInflag){
            mainCamera.GetComponent<Animator>().SetTrigger("zoomIn");
        }

        iTween.MoveTo(hairsGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(shoesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(dressesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));
        iTween.MoveTo(necklaceGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        iTween.MoveTo(eyeLashesGrid, iTween.Hash("x",1379.95f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        iTween.MoveTo(lipstickGrid, iTween.Hash("x",971f, "time", 0.5f, "easetype", iTween.EaseType.linear,
            "islocal", true));

        zoomInflag = false;
    }

    /// <summary>
    /// indexNumber must be a valid index into characterDresses, or the List indexer throws after
    /// all dresses are already switched off.
    /// </summary>
    public void dressesSelectionFun(int indexNumber){
        clickSound.Play();
        goToNextScene.SetActive(true);
        // Every dress is turned off first so exactly one stays active after the call.
        foreach (var dress in characterDresses) {
            dress.SetActive(false);
        }
        dressParticles.Play();
        characterDresses[ indexNumber].SetActive(true);
    }

    public void hairsSelectionFun(int indexNumber){
        clickSound.Play();
        goToNextScene.SetActive(true);
        foreach (var hair in characterHairs) {
            hair.SetActive(false);
        }
        hairParticles.Play();
        characterHairs[indexNumber].SetActive(true);
    }

    /// <summary>
    /// Shoes, eyelashes and lipstick swap one sprite instead of toggling objects; indexNumber must
    /// be in range of the sprite list.
    /// </summary>
    public void shoeSelectionFun(int indexNumber){
        clickSound.Play();
        goToNextScene.SetActive(true);
        shoeParticles.Play();
        characterShoe.GetComponent<SpriteRenderer>().sprite = characterShoes[indexNumber];
    }

    /// <summary>
    /// Necklaces are toggled like dresses: all pairs are turned off, then the chosen one is turned
    /// on.
    /// </summary>
    public void necklaceSelectionFun(int indexNumber){
        clickSound.Play();
        goToNextScene.SetActive(true);
        necklaceParticles.Play();
        foreach (var pair in necklacePairs) {
            pair.SetActive(false);
        }
        necklacePairs[indexNumber].SetActive(true);
    }

    public void eyeLashSelectionFun(int indexNumber){
        clickSound.Play();
        goToNextScene.SetActive(true);
        // The necklace particle system is also the one played for eyelash and lipstick selections.
        necklaceParticles.Play();
        characterEyeLash.GetComponent<SpriteRenderer>().sprite = eyeLashes[indexNumber];
        // Both eye objects get the same sprite from eyeBallLashes, so that list must be indexed in
        // step with eyeLashes.
        characterLeftEyeLash.GetComponent<SpriteRenderer>().sprite = eyeBallLashes[indexNumber];
        characterRightEyeLash.GetComponent<SpriteRenderer>().sprite = eyeBallLashes[indexNumber];
    }

    public void lipstickSelectionFun(int indexNumber){
        clickSound.Play();
        goToNextScene.SetActive(true);
        necklaceParticles.Play();
        characterLipstick.GetComponent<SpriteRenderer>().sprite = lipstickColors[indexNumber];
    }

    // Update is called once per frame
    void Update()
    {
        
    }


}
