/*
 * Runs one checkout round of a shopping game: the player types the selected item's name on a
 * letter keypad, adds it to a list, totals the prices on a calculator, pays with draggable notes
 * and coins, and stamps a bill. Each step is a coroutine or handler that switches off its own
 * button and switches on the next one, so the steps must run in this order: letter keys, enter,
 * add, calculator digits and plus, total, payment, bill, stamp. The private fields key and
 * listLength are shared scratch values that the keypad, add and calculator steps each overwrite.
 * Which data lists are used depends on shoppingScene.instance.gridNumber and
 * GameManager.itemCount. Most scene objects are looked up by name with GameObject.Find, so
 * renaming them in the scene breaks these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class dataEntryScript_1 : MonoBehaviour
{

    /// <summary>
    /// Sound variants for letter key presses; Random.Range(0, 2) picks index 0 or 1, so this list
    /// needs at least two entries.
    /// </summary>
    public List<AudioSource> keyBoardSound;
    /// <summary>
    /// Sound variants for calculator presses, chosen the same way as the letter key sounds, so it
    /// also needs at least two entries.
    /// </summary>
    public List<AudioSource> calculatorKeySound;

    /// <summary>
    /// Set in Awake to the active component, so that other scripts can reach this scene's handler.
    /// </summary>
    public static dataEntryScript_1 instance;

    public GameObject nextSceneBtn;
    /// <summary>
    /// Letter buttons that are switched on and off together as indices 0 to 26, so the list needs
    /// at least 27 entries.
    /// </summary>
    public List<GameObject> alphabetsKeypad;
    /// <summary>
    /// Text appended for a correct key press, indexed by the key code minus one.
    /// </summary>
    public List<string> alphabets;
    /// <summary>
    /// Values appended to the calculator text, indexed by the pressed button number minus one;
    /// totalCashBtn later parses and sums them.
    /// </summary>
    public List<int> calculatorDigits;
    /// <summary>
    /// Digit buttons toggled as indices 0 to 9, so ten entries are required.
    /// </summary>
    public List<GameObject> calculatorButtons;
    /// <summary>
    /// Payment sprites, used by paymentMethod as index 0 for fiveRupees, 1 for tenRupees, 2 for
    /// fiftyRupees and 3 for hundredRupees slots.
    /// </summary>
    public List<Sprite> cashList;
    /// <summary>
    /// Indexed by shoppingScene.instance.characterNumber minus one, so character numbers start at
    /// 1.
    /// </summary>
    public List<GameObject> frontViewCharacters;
    public List<GameObject> sideViewCharacters;
    /// <summary>
    /// Voice prompts played by index: 0 after search, 1 at start, 3 on enter, 4 before payment, 5
    /// after adding.
    /// </summary>
    public List<AudioSource> callouts;

    // for grid 1(8 per 3)

    public List<int> _grid_1_item_1;
    /// <summary>
    /// Each _grid_N_item_M list holds item M of grid N: element 0 is the price written to the list
    /// and bill, and elements 1 onward are the key codes that must be typed in order. For example,
    /// [12, 3, 1, 20] has price 12 and needs keys 3, 1, 20.
    /// </summary>
    public List<int> _grid_1_item_2;
    public List<int> _grid_1_item_3;
    public List<int> _grid_1_item_4;
    public List<int> _grid_1_item_5;
    /// <summary>
    /// Each _grid_N_Amounts list is the full digit sequence the calculator expects, stored as the
    /// pressed button number minus one and consumed two digits per number.
    /// </summary>
    public List<int> _grid_1_Amounts;


    // for grid 2(5 per 7)

    public List<int> _grid_2_item_1;
    public List<int> _grid_2_item_2;
    public List<int> _grid_2_item_3;
    public List<int> _grid_2_item_4;
    public List<int> _grid_2_item_5;
    public List<int> _grid_2_Amounts;


    //// for grid 3(1 per 8)


    public List<int> _grid_3_item_1;
    public List<int> _grid_3_item_2;
    public List<int> _grid_3_item_3;
    public List<int> _grid_3_item_4;
    public List<int> _grid_3_item_5;
    public List<int> _grid_3_Amounts;

    //// for grid 4(2 per 3)

    public List<int> _grid_4_item_1;
    public List<int> _grid_4_item_2;
    public List<int> _grid_4_item_3;
    public List<int> _grid_4_item_4;
    public List<int> _grid_4_item_5;
    public List<int> _grid_4_Amounts;

    //// for grid 5 (MS per 0.5)

    public List<int> _grid_5_item_1;
    public List<int> _grid_5_item_2;
    public List<int> _grid_5_item_3;
    public List<int> _grid_5_item_4;
    public List<int> _grid_5_item_5;
    public List<int> _grid_5_Amounts;


    // for grid 6(L per 5)

    public List<int> _grid_6_item_1;
    public List<int> _grid_6_item_2;
    public List<int> _grid_6_item_3;
    public List<int> _grid_6_item_4;
    public List<int> _grid_6_item_5;
    public List<int> _grid_6_Amounts;

    //// for grid 7(18 per 12)

    public List<int> _grid_7_item_1;
    public List<int> _grid_7_item_2;
    public List<int> _grid_7_item_3;
    public List<int> _grid_7_item_4;
    public List<int> _grid_7_item_5;
    public List<int> _grid_7_Amounts;


    /// <summary>
    /// Five sprites per grid, given to the scene objects named "0" to "4" in Awake.
    /// </summary>
    public List<Sprite> _grid_1_sprites;
    public List<Sprite> _grid_2_sprites;
    public List<Sprite> _grid_3_sprites;
    public List<Sprite> _grid_4_sprites;
    public List<Sprite> _grid_5_sprites;
    public List<Sprite> _grid_6_sprites;
    public List<Sprite> _grid_7_sprites;





    /// <summary>
    /// Expected value for the current press: a key code in alphabetKeypadFun, a price in addBtnFun,
    /// or a digit in calculatorBtnFun. Each method overwrites it before reading it.
    /// </summary>
    private int key;
    /// <summary>
    /// Count of the list being checked; input is complete when alphabetsIndex or calculatorIndex
    /// reaches it.
    /// </summary>
    private int listLength;
    /// <summary>
    /// Correct digits entered since the last plus; at 2 it moves input from the digit buttons to
    /// the plus button, and plusBtn resets it.
    /// </summary>
    private int enablePlusBtnTemp;
    /// <summary>
    /// Position in the grid's Amounts list, advanced only on a correct digit.
    /// </summary>
    private int calculatorIndex;

    /// <summary>
    /// Item objects indexed by GameManager.itemCount minus one, for itemCount 1 to 5.
    /// </summary>
    public List<GameObject> selectedItems;
    public GameObject gameCompletedDialog;
    public GameObject gameOverDialog;
    public GameObject pauseDialog;
    public GameObject timeSavingDialog;
    public GameObject timeSavingDialogWarning;

     
    /// <summary>
    /// Prepares the scene before Start runs: resets the typing position, publishes the instance,
    /// shows the chosen character and applies the grid's item sprites.
    /// </summary>
    void Awake()
    {

        // Starts at 1 because element 0 of each item list is the price, not a key code.
        GameManager.Instance.alphabetsIndex = 1;

        instance = this;
        // Throws if characterNumber is 0 or larger than the list.
        frontViewCharacters[shoppingScene.instance.characterNumber - 1].SetActive(true);
        // Raises the trail's sorting order so that the pen trail draws above the sprites.
        GameObject.Find("signPen1").GetComponent<TrailRenderer>().sortingOrder = 500;

        // Only one grid block matches. For example, gridNumber 3 gives objects "0" to "4" the
        // sprites _grid_3_sprites[0] to [4]. A gridNumber outside 1 to 8 leaves the sprites as
        // they are in the scene.
        if (shoppingScene.instance.gridNumber == 1) // 8 per 3 noodles
        {

            for (int i = 0; i <= 4; i++)
            {
                GameObject.Find("" + i).GetComponent<SpriteRenderer>().sprite = _grid_1_sprites[i];
            }

        }
        if (shoppingScene.instance.gridNumber == 2) //  5 per 7 perfume bottle
        {

            for (int i = 0; i <= 4; i++)
            {
                GameObject.Find("" + i).GetComponent<SpriteRenderer>().sprite = _grid_2_sprites[i];
            }
        }

        if (shoppingScene.instance.gridNumber == 3) //1 per 8 oreo rack
        {

            for (int i = 0; i <= 4; i++)
            {
                GameObject.Find("" + i).GetComponent<SpriteRenderer>().sprite = _grid_3_sprites[i];
            }

        }

        if (shoppingScene.instance.gridNumber == 4) //2 per 3 biscuits
        {

            for (int k = 0; k <= 4; k++)
            {
                GameObject.Find("" + k).GetComponent<SpriteRenderer>().sprite = _grid_4_sprites[k];
            }

        }

        if (shoppingScene.instance.gridNumber == 5) //ms rice bag
        {

            for (int i = 0; i <= 4; i++)
            {
                GameObject.Find("" + i).GetComponent<SpriteRenderer>().sprite = _grid_5_sprites[i];
            }


        }

        if (shoppingScene.instance.gridNumber == 6) //L Book
        {

            for (int i = 0; i <= 4; i++)
            {
                GameObject.Find("" + i).GetComponent<SpriteRenderer>().sprite = _grid_6_sprites[i];
            }

        }
        // Grids 7 and 8 share the grid 7 sprites here, and they share the grid 7 data lists in the
        // later steps too.
        if ((shoppingScene.instance.gridNumber == 7) || (shoppingScene.instance.gridNumber == 8))  //18 per 12
        {

            for (int i = 0; i <= 4; i++)
            {
                GameObject.Find("" + i).GetComponent<SpriteRenderer>().sprite = _grid_7_sprites[i];
            }

        }

    }

    /// <summary>
    /// Switches to the loading scene and sets LoadingScene.SceneNumber to 4 as that scene's target
    /// index.
    /// </summary>
    public void goToNextScene() // Auto call when the payment is done.
    {
        Application.LoadLevel("LoadingScene");
        LoadingScene.SceneNumber = 4;
    }


    // Use this for initialization
    void Start()
    {
        Debug.Log("GameManager.itemCount:" + GameManager.itemCount);
        Debug.Log("shoppingScene.instance.gridNumber: " + shoppingScene.instance.gridNumber);

        // Fixes the camera to a 3:2 aspect ratio, whatever the screen shape.
        Camera.main.aspect = 1.5f;

        // Runs as a coroutine so the intro can wait for the item's slide before enabling input.
        StartCoroutine(tempFun());
    }

    /// <summary>
    /// Slides the current item into place, then gives the prompt and unlocks the letter keypad.
    /// </summary>
    public IEnumerator tempFun()
    {
        // Moves the item to local x -3.63 over 1 second; the one-second wait that follows matches
        // this tween.
        iTween.MoveTo(selectedItems[GameManager.itemCount - 1], iTween.Hash("x", -3.63f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));  //x:-3.63
        yield return new WaitForSeconds(1.0f);
        callouts[1].Play(); //Type the name using the alphabets below.
        // Enables all 27 letter buttons, so typing can't begin before the slide and prompt.
        for (int i = 0; i <= 26; i++)
        {
            alphabetsKeypad[i].GetComponent<tk2dButton>().enabled = true;
        }
    }

    /// <summary>
    /// Checks one letter press against the next expected key code of the current item, appends the
    /// letter when it matches, and opens the enter step once the whole name is typed.
    /// </summary>
    private IEnumerator alphabetKeypadFun(int alphabetKey) // How the keypad has to be entered
    {
        // The upper bound of the integer overload of Random.Range is excluded, so this is 0 or 1.
        int sound = UnityEngine.Random.Range(0, 2);
        keyBoardSound[sound].Play();



        //for each grid the number of items per grid varies . so for each grid the keypad option is different.

        if (shoppingScene.instance.gridNumber == 1)
        {
            // Only the block that matches both gridNumber and itemCount sets key and listLength.
            // For example, grid 2, item 3 and alphabetsIndex 2 read _grid_2_item_3[2]. If no block
            // matches, the values left by the previous step are used.
            if (GameManager.itemCount == 1)
            {
                key = _grid_1_item_1[GameManager.Instance.alphabetsIndex];
                listLength = _grid_1_item_1.Count;

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_1_item_2[GameManager.Instance.alphabetsIndex];
                listLength = _grid_1_item_2.Count;

            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_1_item_3[GameManager.Instance.alphabetsIndex];
                listLength = _grid_1_item_3.Count;

            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_1_item_4[GameManager.Instance.alphabetsIndex];
                listLength = _grid_1_item_4.Count;

            }

            if (GameManager.itemCount == 5)
            {
                key = _grid_1_item_5[GameManager.Instance.alphabetsIndex];
                listLength = _grid_1_item_5.Count;

            }
        }

        if (shoppingScene.instance.gridNumber == 2)
        {
            if (GameManager.itemCount == 1)
            {
                key = _grid_2_item_1[GameManager.Instance.alphabetsIndex];
                listLength = _grid_2_item_1.Count;

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_2_item_2[GameManager.Instance.alphabetsIndex];
                listLength = _grid_2_item_2.Count;

            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_2_item_3[GameManager.Instance.alphabetsIndex];
                listLength = _grid_2_item_3.Count;

            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_2_item_4[GameManager.Instance.alphabetsIndex];
                listLength = _grid_2_item_4.Count;

            }

            if (GameManager.itemCount == 5)
            {
                key = _grid_2_item_5[GameManager.Instance.alphabetsIndex];
                listLength = _grid_2_item_5.Count;

            }
        }

        if (shoppingScene.instance.gridNumber == 3)
        {
            if (GameManager.itemCount == 1)
            {
                key = _grid_3_item_1[GameManager.Instance.alphabetsIndex];
                listLength = _grid_3_item_1.Count;

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_3_item_2[GameManager.Instance.alphabetsIndex];
                listLength = _grid_3_item_2.Count;

            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_3_item_3[GameManager.Instance.alphabetsIndex];
                listLength = _grid_3_item_3.Count;

            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_3_item_4[GameManager.Instance.alphabetsIndex];
                listLength = _grid_3_item_4.Count;

            }
            if (GameManager.itemCount == 5)
            {
                key = _grid_3_item_5[GameManager.Instance.alphabetsIndex];
                listLength = _grid_3_item_5.Count;

            }
        }
        if (shoppingScene.instance.gridNumber == 4)
        {
            if (GameManager.itemCount == 1)
            {
                key = _grid_4_item_1[GameManager.Instance.alphabetsIndex];
                listLength = _grid_4_item_1.Count;

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_4_item_2[GameManager.Instance.alphabetsIndex];
                listLength = _grid_4_item_2.Count;

            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_4_item_3[GameManager.Instance.alphabetsIndex];
                listLength = _grid_4_item_3.Count;

            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_4_item_4[GameManager.Instance.alphabetsIndex];
                listLength = _grid_4_item_4.Count;

            }

            if (GameManager.itemCount == 5)
            {
                key = _grid_4_item_5[GameManager.Instance.alphabetsIndex];
                listLength = _grid_4_item_5.Count;

            }
        }

        if (shoppingScene.instance.gridNumber == 5)
        {
            if (GameManager.itemCount == 1)
            {
                key = _grid_5_item_1[GameManager.Instance.alphabetsIndex];
                listLength = _grid_5_item_1.Count;

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_5_item_2[GameManager.Instance.alphabetsIndex];
                listLength = _grid_5_item_2.Count;

            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_5_item_3[GameManager.Instance.alphabetsIndex];
                listLength = _grid_5_item_3.Count;

            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_5_item_4[GameManager.Instance.alphabetsIndex];
                listLength = _grid_5_item_4.Count;

            }

            if (GameManager.itemCount == 5)
            {
                key = _grid_5_item_5[GameManager.Instance.alphabetsIndex];
                listLength = _grid_5_item_5.Count;

            }
        }

        if (shoppingScene.instance.gridNumber == 6)
        {
            if (GameManager.itemCount == 1)
            {
                key = _grid_6_item_1[GameManager.Instance.alphabetsIndex];
                listLength = _grid_6_item_1.Count;

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_6_item_2[GameManager.Instance.alphabetsIndex];
                listLength = _grid_6_item_2.Count;

            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_6_item_3[GameManager.Instance.alphabetsIndex];
                listLength = _grid_6_item_3.Count;

            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_6_item_4[GameManager.Instance.alphabetsIndex];
                listLength = _grid_6_item_4.Count;

            }

            if (GameManager.itemCount == 5)
            {
                key = _grid_6_item_5[GameManager.Instance.alphabetsIndex];
                listLength = _grid_6_item_5.Count;

            }

        }

        // Grid 8 reuses grid 7's spelling lists, matching the sprite choice in Awake.
        if ((shoppingScene.instance.gridNumber == 7) || (shoppingScene.instance.gridNumber == 8))
        {
            if (GameManager.itemCount == 1)
            {
                key = _grid_7_item_1[GameManager.Instance.alphabetsIndex];
                listLength = _grid_7_item_1.Count;

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_7_item_2[GameManager.Instance.alphabetsIndex];
                listLength = _grid_7_item_2.Count;

            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_7_item_3[GameManager.Instance.alphabetsIndex];
                listLength = _grid_7_item_3.Count;

            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_7_item_4[GameManager.Instance.alphabetsIndex];
                listLength = _grid_7_item_4.Count;

            }

            if (GameManager.itemCount == 5)
            {
                key = _grid_7_item_5[GameManager.Instance.alphabetsIndex];
                listLength = _grid_7_item_5.Count;

            }
        }

        // alphabetKey is the code of the pressed button. It must equal the stored code exactly,
        // and a wrong press never moves alphabetsIndex.
        if (alphabetKey == key)
        {
            Debug.Log("yes");
            // Appends alphabets[alphabetKey - 1]. For example, key code 1 adds alphabets[0] to the
            // searchText label.
            GameObject.Find("searchText").GetComponent<Text>().text = GameObject.Find("searchText").GetComponent<Text>().text + alphabets[alphabetKey - 1];

            // Advances to the next expected key, which is also the counter checked against
            // listLength below.
            GameManager.Instance.alphabetsIndex++;



        }
        else
        {
            // Pops the wrong-key sprite to half scale for one second, then shrinks it back to
            // zero.
            iTween.ScaleTo(GameObject.Find("Wrong-key"), iTween.Hash("x", 0.5f, "y", 0.5f, "time", 0.4f, "easetype", iTween.EaseType.easeInOutElastic, "islocal", true));
            GameObject.Find("wrongKeySound").GetComponent<AudioSource>().Play();
            yield return new WaitForSeconds(1.0f);
            iTween.ScaleTo(GameObject.Find("Wrong-key"), iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutElastic, "islocal", true));
        }

        // The name is complete when the index reaches the list count. For example, with a
        // 5-element list (price plus 4 keys), the index goes from 1 to 5 after four correct
        // presses. The keypad is then locked and only enter stays active.
        if (GameManager.Instance.alphabetsIndex == listLength)
        {
            for (int i = 0; i <= 26; i++)
            {
                alphabetsKeypad[i].GetComponent<tk2dButton>().enabled = false;
            }
            GameObject.Find("enterKey").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("highLigtedEnterBtn").GetComponent<Animator>().enabled = true;
        }
    }

    /// <summary>
    /// Runs after the name is typed: shows a 2-second searching popup, then copies the typed name
    /// into the result area and unlocks the add button.
    /// </summary>
    private IEnumerator enterKeyBtn() //What to do after the searching btn has been clicked
    {
        GameObject.Find("highLigtedEnterBtn").GetComponent<Animator>().enabled = false;
        GameObject.Find("highLigtedEnterBtn").GetComponent<SpriteRenderer>().enabled = false;
        callouts[3].Play();
        GameObject.Find("enterKey").GetComponent<tk2dButton>().enabled = false;
        iTween.ScaleTo(GameObject.Find("searching"), iTween.Hash("x", 2f, "y", 2f, "time", 0.4f, "easetype", iTween.EaseType.easeInOutElastic, "islocal", true));
        GameObject.Find("searchingSound").GetComponent<AudioSource>().Play();

        // Waits the 2 seconds that the searching popup stays on screen before it shrinks away.
        yield return new WaitForSeconds(2.0f);
        iTween.ScaleTo(GameObject.Find("searching"), iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutElastic, "islocal", true));

        // Copies the typed name as the search result; searchText itself is left unchanged for
        // addBtnFun to read.
        GameObject.Find("resultedText").GetComponent<Text>().text = GameObject.Find("searchText").GetComponent<Text>().text;
        GameObject.Find("addBtn").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("blinkingBtn").GetComponent<Animator>().enabled = true;
        callouts[0].Play(); //Add the searched text to the list
    }

    /// <summary>
    /// Adds the typed item to the shopping list: takes the price from element 0 of the item's list,
    /// fills that item's row, and makes the item draggable.
    /// </summary>
    private IEnumerator addBtnFun() //The searched text to be entered to the addToTheList table
    {
        callouts[0].Stop();

        GameObject.Find("addBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("resultedText").GetComponent<Text>().text = string.Empty;
        GameObject.Find("blinkingBtn").GetComponent<Animator>().enabled = false;

        GameObject.Find("addButtonSound").GetComponent<AudioSource>().Play();

        callouts[5].Play(); // Total the amount with the calculator

        if (shoppingScene.instance.gridNumber == 1) // For noodles grid ( 8 items per 3 Rs)
        {
            if (GameManager.itemCount == 1)
            {
                // Element 0 is the price, so key now holds an amount rather than a key code.
                key = _grid_1_item_1[0]; //Cost for the particular item.

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_1_item_2[0];
            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_1_item_3[0];
            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_1_item_4[0];
            }

            if (GameManager.itemCount == 5)
            {
                key = _grid_1_item_5[0];
            }

        }

        if (shoppingScene.instance.gridNumber == 2) //Perfume bottle (5 items at Rs7)
        {
            if (GameManager.itemCount == 1)
            {
                key = _grid_2_item_1[0]; //Cost for the particular item.

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_2_item_2[0];
            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_2_item_3[0];
            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_2_item_4[0];
            }

            if (GameManager.itemCount == 5)
            {
                key = _grid_2_item_5[0];
            }
        }

        if (shoppingScene.instance.gridNumber == 3) // Oreeo rack (1 item at 8rs each)
        {
            if (GameManager.itemCount == 1)
            {
                key = _grid_3_item_1[0]; //Cost for the particular item.

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_3_item_2[0];
            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_3_item_3[0];
            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_3_item_4[0];
            }

            if (GameManager.itemCount == 5)
            {
                key = _grid_3_item_5[0];
            }
        }

        if (shoppingScene.instance.gridNumber == 4) // Biscuits rack (2 items at Rs3)
        {
            if (GameManager.itemCount == 1)
            {
                key = _grid_4_item_1[0]; //Cost for the particular item.

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_4_item_2[0];
            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_4_item_3[0];
            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_4_item_4[0];
            }

            if (GameManager.itemCount == 5)
            {
                key = _grid_4_item_5[0];
            }
        }

        if (shoppingScene.instance.gridNumber == 5) //MS Rice Bag (MS for 0.5 Rs)
        {
            if (GameManager.itemCount == 1)
            {
                key = _grid_5_item_1[0]; //Cost for the particular item.

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_5_item_2[0];
            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_5_item_3[0];
            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_5_item_4[0];
            }

            if (GameManager.itemCount == 5)
            {
                key = _grid_5_item_5[0];
            }
        }

        if (shoppingScene.instance.gridNumber == 6) //L Book (L for 5Rs , 7 for 30)
        {
            if (GameManager.itemCount == 1)
            {
                key = _grid_6_item_1[0]; //Cost for the particular item.

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_6_item_2[0];
            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_6_item_3[0];
            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_6_item_4[0];
            }

            if (GameManager.itemCount == 5)
            {
                key = _grid_6_item_5[0];
            }

        }

        if ((shoppingScene.instance.gridNumber == 7) || (shoppingScene.instance.gridNumber == 8))
        {
            if (GameManager.itemCount == 1)
            {
                key = _grid_7_item_1[0]; //Cost for the particular item.

            }

            if (GameManager.itemCount == 2)
            {
                key = _grid_7_item_2[0];
            }

            if (GameManager.itemCount == 3)
            {
                key = _grid_7_item_3[0];
            }

            if (GameManager.itemCount == 4)
            {
                key = _grid_7_item_4[0];
            }

            if (GameManager.itemCount == 5)
            {
                key = _grid_7_item_5[0];
            }
        }



        // Writes into row itemCount of the list (item1Text to item5Text); generateBill later
        // copies these rows to the bill.
        if (GameManager.itemCount == 1)
        {
            GameObject.Find("item1Text").GetComponent<Text>().text = GameObject.Find("searchText").GetComponent<Text>().text;
            GameObject.Find("item1Amount").GetComponent<Text>().text = key.ToString();
        }

        if (GameManager.itemCount == 2)
        {
            GameObject.Find("item2Text").GetComponent<Text>().text = GameObject.Find("searchText").GetComponent<Text>().text;
            GameObject.Find("item2Amount").GetComponent<Text>().text = key.ToString();
        }

        if (GameManager.itemCount == 3)
        {
            GameObject.Find("item3Text").GetComponent<Text>().text = GameObject.Find("searchText").GetComponent<Text>().text;
            GameObject.Find("item3Amount").GetComponent<Text>().text = key.ToString();
        }

        if (GameManager.itemCount == 4)
        {
            GameObject.Find("item4Text").GetComponent<Text>().text = GameObject.Find("searchText").GetComponent<Text>().text;
            GameObject.Find("item4Amount").GetComponent<Text>().text = key.ToString();
        }

        if (GameManager.itemCount == 5)
        {
            GameObject.Find("item5Text").GetComponent<Text>().text = GameObject.Find("searchText").GetComponent<Text>().text;
            GameObject.Find("item5Amount").GetComponent<Text>().text = key.ToString();
        }

        iTween.ScaleTo(GameObject.Find("Successfully-Done"), iTween.Hash("x", 0.5418217f, "y", 0.5418217f, "time", 0.4f, "easetype", iTween.EaseType.easeInOutElastic, "islocal", true));
        GameObject.Find("doneSound").GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(1.0f);
        iTween.ScaleTo(GameObject.Find("Successfully-Done"), iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "easetype", iTween.EaseType.easeInOutElastic, "islocal", true));

        // Only after it has been listed does the item get a Drag component, so it can't be moved
        // earlier in the round.
        selectedItems[GameManager.itemCount - 1].AddComponent<Drag>();

    }

    /// <summary>
    /// Handles one calculator digit press: checks it against the next entry in the grid's Amounts
    /// list, appends the digit when it matches, and moves on to the plus or total button at fixed
    /// points.
    /// </summary>
    private void calculatorBtnFun(int digit)
    {
        int sound = UnityEngine.Random.Range(0, 2);
        calculatorKeySound[sound].Play();



        if (shoppingScene.instance.gridNumber == 1) //Grid 1 (noodles at 8 item for 3)
        {
            // Reads the list at calculatorIndex before any check, so this must not run once
            // calculatorIndex equals the list count; by then the digit buttons have been disabled.
            key = _grid_1_Amounts[calculatorIndex];
            listLength = _grid_1_Amounts.Count;

        }

        if (shoppingScene.instance.gridNumber == 2) //Grid 2 (5 for 7 perfume bottle)
        {
            key = _grid_2_Amounts[calculatorIndex];
            listLength = _grid_2_Amounts.Count;

        }

        if (shoppingScene.instance.gridNumber == 3)
        {
            key = _grid_3_Amounts[calculatorIndex]; //Oreo (1 for 8)
            listLength = _grid_3_Amounts.Count;

        }

        if (shoppingScene.instance.gridNumber == 4)
        {
            key = _grid_4_Amounts[calculatorIndex];  //biscuits (2 for 3 )
            listLength = _grid_4_Amounts.Count;

        }

        if (shoppingScene.instance.gridNumber == 5) //MS Rice bag (MS for 0.5)
        {
            key = _grid_5_Amounts[calculatorIndex];
            listLength = _grid_5_Amounts.Count;

        }

        if (shoppingScene.instance.gridNumber == 6) // L Book(L for 5 Rs , 7 for 30)
        {
            key = _grid_6_Amounts[calculatorIndex];
            listLength = _grid_6_Amounts.Count;

        }

        if ((shoppingScene.instance.gridNumber == 7) || (shoppingScene.instance.gridNumber == 8))
        {
            key = _grid_7_Amounts[calculatorIndex];
            listLength = _grid_7_Amounts.Count;

        }

        // Buttons are numbered from 1 and the stored digits from 0. For example, pressing button 5
        // matches a stored 4. A wrong press does nothing at all.
        if ((digit - 1) == key)
        {
            Debug.Log("yes");
            // Appends calculatorDigits[digit - 1] to the running expression, which totalCashBtn
            // splits on '+'.
            GameObject.Find("calculatorText").GetComponent<Text>().text = GameObject.Find("calculatorText").GetComponent<Text>().text + calculatorDigits[digit - 1];
            Debug.Log(calculatorIndex);
            calculatorIndex++;
            enablePlusBtnTemp++;


        }
        else
        {

        }

        // Two correct digits make one price, so the digits lock and plus unlocks. Prices are
        // therefore expected to be two digits long.
        if (enablePlusBtnTemp == 2)
        {
            GameObject.Find("highLightAddBtn").GetComponent<Animator>().enabled = true;
            for (int i = 0; i <= 9; i++)
            {
                calculatorButtons[i].GetComponent<tk2dButton>().enabled = false;
            }
            GameObject.Find("plusBtn").GetComponent<tk2dButton>().enabled = true;
        }

        // After the last digit, both checks above pass. For example, with 4 Amounts entries the
        // fourth correct press gives enablePlusBtnTemp 2 and calculatorIndex 4. Plus is enabled
        // first and then switched off here, so this block must stay after the plus block.
        if (calculatorIndex == listLength)
        {
            for (int i = 0; i <= 9; i++)
            {
                calculatorButtons[i].GetComponent<tk2dButton>().enabled = false;
            }
            GameObject.Find("highlightTotalBtn").GetComponent<Animator>().enabled = true;
            GameObject.Find("highLightAddBtn").GetComponent<Animator>().enabled = false;
            GameObject.Find("plusBtn").GetComponent<tk2dButton>().enabled = false;

            GameObject.Find("totalBtn").GetComponent<tk2dButton>().enabled = true;
        }

        // Hides the pointing hand on the first calculator press and on every later one.
        GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;
    }

    /// <summary>
    /// Appends the plus sign between two prices and hands input back to the digit buttons.
    /// </summary>
    private void plusBtn()
    {
        GameObject.Find("highLightAddBtn").GetComponent<Animator>().enabled = false;
        GameObject.Find("highLightAddBtn").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("calculatorText").GetComponent<Text>().text = GameObject.Find("calculatorText").GetComponent<Text>().text + "+";
        GameObject.Find("plusBtn").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("addButtonSound").GetComponent<AudioSource>().Play();

        for (int i = 0; i <= 9; i++)
        {
            calculatorButtons[i].GetComponent<tk2dButton>().enabled = true;
        }


        // Resets the digit counter so that the next two correct digits unlock plus again.
        enablePlusBtnTemp = 0;




    }

    /// <summary>
    /// Evaluates the calculator expression as a sum, shows the total, and starts payment one second
    /// later.
    /// </summary>
    private IEnumerator totalCashBtn()
    {
        GameObject.Find("highlightTotalBtn").GetComponent<Animator>().enabled = false;
        GameObject.Find("highlightTotalBtn").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("totalBtn").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("addButtonSound").GetComponent<AudioSource>().Play();

        int totalSum = 0;

        string str = GameObject.Find("calculatorText").GetComponent<Text>().text;
        // For example, "12+30+08" splits into "12", "30" and "08", giving 50. Every segment must
        // parse as an integer, or Int32.Parse throws.
        string[] numbers = str.Split('+');
        foreach (string number in numbers)
        {
            totalSum += Int32.Parse(number);
        }

        GameObject.Find("totalText").GetComponent<Text>().enabled = true;
        GameObject.Find("totalAmount").GetComponent<Text>().text = totalSum.ToString();


        // Keeps the total on screen for one second before the cash appears.
        yield return new WaitForSeconds(1.0f);
        paymentMethod();
    }


    //How the amounts are split as cash
    private void paymentMethod()
    {
        // Turns the total into draggable notes and coins in the scene slots named "100_1", "100_2"
        // and so on, filled in order: hundreds first, then at most one fifty, then tens, then at
        // most one five.
        callouts[4].Play(); //Pay the exact amount

        string str = GameObject.Find("totalAmount").GetComponent<Text>().text;

        // Reads the total back from the label that totalCashBtn just set, so it must run after
        // that step.
        int number = int.Parse(str);

        // Integer division. For example, 185 gives 1 hundred.
        int hundredRupees = (number / 100);

        // totalDrags is added to here, not reset; homeBtnFun sets it back to 0.
        GameManager.totalDrags = GameManager.totalDrags + hundredRupees;

        // The hundreds fill slots 1 to hundredRupees.
        for (int i = 1; i <= hundredRupees; i++)
        {
            GameObject.Find("100_" + i).GetComponent<SpriteRenderer>().sprite = cashList[3];
            GameObject.Find("100_" + i).AddComponent<Drag>();

            // Renamed to its denomination, so later lookups by "100_" + number no longer find this
            // slot.
            GameObject.Find("100_" + i).transform.name = "hundredRupees";
        }

        // What is left below 100. For example, 185 leaves 85.
        int fiftyAndUnderFifty = number % 100;

        // A remainder of 50 or more takes one fifty in the next slot. Example 185: fifty in 100_2,
        // and underFifty becomes 35.
        if (fiftyAndUnderFifty >= 50)
        {
            GameManager.totalDrags = GameManager.totalDrags + 1;

            GameObject.Find("100_" + (hundredRupees + 1)).GetComponent<SpriteRenderer>().sprite = cashList[2];
            GameObject.Find("100_" + (hundredRupees + 1)).AddComponent<Drag>();
            GameObject.Find("100_" + (hundredRupees + 1)).transform.name = "fiftyRupees";

            int underFifty = fiftyAndUnderFifty - 50;

            // Parity chooses the branch: an odd remainder gets tens plus a five, an even one gets
            // tens only. Example 35 is odd, giving 3 tens and 1 five.
            if (underFifty % 2 == 0)
            {
                int tenRupees = underFifty / 10;

                GameManager.totalDrags = GameManager.totalDrags + tenRupees;

                // Tens fill the slots after the fifty. Example 185: i runs from 3 to 3 + 1 + 1 =
                // 5, filling 100_3 to 100_5.
                for (int i = hundredRupees + 2; i <= tenRupees + hundredRupees + 1; i++)
                {
                    GameObject.Find("100_" + i).GetComponent<SpriteRenderer>().sprite = cashList[1];
                    GameObject.Find("100_" + i).AddComponent<Drag>();
                    GameObject.Find("100_" + i).transform.name = "tenRupees";
                }
            }
            else
            {
                int tenRupees = underFifty / 10;

                GameManager.totalDrags = GameManager.totalDrags + tenRupees;

                for (int i = hundredRupees + 2; i <= tenRupees + hundredRupees + 1; i++)
                {

                    GameObject.Find("100_" + i).GetComponent<SpriteRenderer>().sprite = cashList[1];
                    GameObject.Find("100_" + i).AddComponent<Drag>();
                    GameObject.Find("100_" + i).transform.name = "tenRupees";

                }

                // The five takes the slot after the last ten; in example 185 that is 100_6, for
                // six pieces added to totalDrags.
                GameObject.Find("100_" + (tenRupees + hundredRupees + 2)).GetComponent<SpriteRenderer>().sprite = cashList[0];
                GameObject.Find("100_" + (tenRupees + hundredRupees + 2)).AddComponent<Drag>();
                GameObject.Find("100_" + (tenRupees + hundredRupees + 2)).transform.name = "fiveRupees";
                GameManager.totalDrags = GameManager.totalDrags + 1;
            }
        }
        else
        {
            // Below 50 there is no fifty, so the tens start right after the hundreds. For example,
            // 40 fills 100_1 to 100_4 with tens.
            if (fiftyAndUnderFifty % 2 == 0)
            {
                int tenRupees = fiftyAndUnderFifty / 10;

                GameManager.totalDrags = GameManager.totalDrags + tenRupees;

                for (int i = hundredRupees + 1; i <= tenRupees + hundredRupees; i++)
                {
                    GameObject.Find("100_" + i).GetComponent<SpriteRenderer>().sprite = cashList[1];
                    GameObject.Find("100_" + i).AddComponent<Drag>();
                    GameObject.Find("100_" + i).transform.name = "tenRupees";
                }
            }
            else
            {
                int tenRupees = fiftyAndUnderFifty / 10;
                 GameManager.totalDrags = GameManager.totalDrags + tenRupees;

                for (int i = hundredRupees + 1; i <= tenRupees + hundredRupees; i++)
                {
                    GameObject.Find("100_" + i).GetComponent<SpriteRenderer>().sprite = cashList[1];
                    GameObject.Find("100_" + i).AddComponent<Drag>();
                    GameObject.Find("100_" + i).transform.name = "tenRupees";
                }

                // Example 35: the tens fill 100_1 to 100_3 and the five goes in 100_4.
                GameObject.Find("100_" + (tenRupees + hundredRupees + 1)).GetComponent<SpriteRenderer>().sprite = cashList[0];
                GameObject.Find("100_" + (tenRupees + hundredRupees + 1)).AddComponent<Drag>();
                GameObject.Find("100_" + (tenRupees + hundredRupees + 1)).transform.name = "fiveRupees";
                GameManager.totalDrags = GameManager.totalDrags + 1;

            }
        }




    }

    /// <summary>
    /// Prints the bill: runs the printer animation, then shows the stamping overlay, copies the
    /// five list rows and the total onto it, and makes the stamper and signing pen usable.
    /// </summary>
    private IEnumerator generateBill()
    {
        GameObject.Find("addButtonSound").GetComponent<AudioSource>().Play();
        GameObject.Find("doneBtn").GetComponent<tk2dButton>().enabled = false;
        // The done button grows over 1 second while the bill feeds out after half a second; the
        // 1.5-second wait covers the bill tween before the overlay shows.
        iTween.ScaleTo(GameObject.Find("doneBtn"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        GameObject.Find("printerSound").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(GameObject.Find("bill"), iTween.Hash("y", 0.22f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("blackLayer").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("stamppedBill").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("itemsText").GetComponent<Text>().enabled = true;
        GameObject.Find("amountText").GetComponent<Text>().enabled = true;
        GameObject.Find("stamper").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("stamper").GetComponent<tk2dButton>().enabled = true;

        // Clears the calculator expression now that the total is shown on the bill.
        GameObject.Find("calculatorText").GetComponent<Text>().text = string.Empty;

        GameObject.Find("signPen2").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("signPen2").AddComponent<Drag>();


        // Copies all five rows whether or not they were filled.
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("billItem" + i).GetComponent<Text>().text = GameObject.Find("item" + i + "Text").GetComponent<Text>().text;
            GameObject.Find("billAmount" + i).GetComponent<Text>().text = GameObject.Find("item" + i + "Amount").GetComponent<Text>().text;
        }

        GameObject.Find("billTotalAmount").GetComponent<Text>().text = GameObject.Find("totalAmount").GetComponent<Text>().text;



    }

    /// <summary>
    /// Plays the stamping sequence, then swaps the bill overlay for the final bill, which pulses
    /// and can be dragged.
    /// </summary>
    private IEnumerator stampingFun()
    {
        GameObject.Find("signPen2").GetComponent<SpriteRenderer>().enabled = false;
        // Removes the pen's Drag component so that the pen can't be dragged while it is hidden.
        Destroy(GameObject.Find("signPen2").GetComponent<Drag>());
        GameObject.Find("stamper").GetComponent<tk2dButton>().enabled = false;
        // Each wait is about as long as the 0.5-second move before it. The 0.4-second wait shows
        // the stamp just before the downward move ends.
        iTween.MoveTo(GameObject.Find("stamper"), iTween.Hash("x", 0.8f, "y", 0.29f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutElastic, "islocal", true));
        yield return new WaitForSeconds(0.55f);
        iTween.MoveTo(GameObject.Find("stamper"), iTween.Hash("y", -0.38f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutElastic, "islocal", true));
        yield return new WaitForSeconds(0.4f);
        GameObject.Find("stamp").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("stampingSound").GetComponent<AudioSource>().Play();
        GameObject.Find("hit").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(0.3f);
        iTween.MoveTo(GameObject.Find("stamper"), iTween.Hash("y", 0.29f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutElastic, "islocal", true));
        yield return new WaitForSeconds(0.55f);
        iTween.MoveTo(GameObject.Find("stamper"), iTween.Hash("x", 3.72f, "y", -2.05f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutElastic, "islocal", true));
        yield return new WaitForSeconds(1.0f);
        GameObject.Find("blackLayer").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("stamppedBill").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("stamp").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("itemsText").GetComponent<Text>().enabled = false;
        GameObject.Find("amountText").GetComponent<Text>().enabled = false;
        GameObject.Find("stamper").GetComponent<SpriteRenderer>().enabled = false;

        // Turns off the signing trail so the drawn signature no longer shows once the final bill
        // replaces the overlay.
        GameObject.Find("signPen1").GetComponent<TrailRenderer>().enabled = false;

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("billItem" + i).GetComponent<Text>().enabled = false;
            GameObject.Find("billAmount" + i).GetComponent<Text>().enabled = false;
        }

        GameObject.Find("billTotalAmount").GetComponent<Text>().enabled = false;
        GameObject.Find("finalBil").GetComponent<SpriteRenderer>().enabled = true;
        // The final bill gets its own Drag component, and chrBillCollider is enabled as a collider
        // for it.
        GameObject.Find("finalBil").AddComponent<Drag>();
        GameObject.Find("chrBillCollider").GetComponent<BoxCollider>().enabled = true;
        // pingPong looping keeps the bill scaling back and forth until something else changes it.
        iTween.ScaleTo(GameObject.Find("finalBil"), iTween.Hash("x", 0.22f, "y", 0.27f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        GameObject.Find("bill").GetComponent<SpriteRenderer>().enabled = false;


    }


    /// <summary>
    /// Opens the pause dialog: locks the pause and time buttons, dims the screen, stops the timer
    /// sound, and hides the list and bill text until crossBtnFun restores it.
    /// </summary>
    private void pauseBtnFun()
    {
        GameObject.Find("playBtnSound").GetComponent<AudioSource>().Play();
        GameObject.Find("pauseBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("timeSavingBtn").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("blackLayer").GetComponent<SpriteRenderer>().enabled = true;
        pauseDialog.SetActive(true);
        // pauseFlag is set to false while paused and back to true by crossBtnFun.
        GameManager.pauseFlag = false;
        GameObject.Find("timingSound").GetComponent<AudioSource>().Stop();

        //hiding the list
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("item" + i + "Text").GetComponent<Text>().enabled = false;
            GameObject.Find("billItem" + i).GetComponent<Text>().enabled = false;
        }

    }

    /// <summary>
    /// Closes a dialog and resumes play. num 1 closes the pause dialog and num 2 the time-saving
    /// dialog; other values only run the shared resume steps.
    /// </summary>
    private void crossBtnFun(int num)
    {
        GameObject.Find("playBtnSound").GetComponent<AudioSource>().Play();
        GameManager.pauseFlag = true;
        GameObject.Find("blackLayer").GetComponent<SpriteRenderer>().enabled = false;

        GameManager.LessTimeflag = true;
        // Only the pause dialog path re-enables timeSavingBtn; both paths re-enable the pause
        // button below.
        if (num == 1)
        {


            pauseDialog.SetActive(false);
            GameObject.Find("pauseBtn").GetComponent<tk2dButton>().enabled = true;
            GameObject.Find("timeSavingBtn").GetComponent<tk2dButton>().enabled = true;
        }

        if (num == 2)
        {
            timeSavingDialog.SetActive(false);
        }

        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("item" + i + "Text").GetComponent<Text>().enabled = true;
            GameObject.Find("billItem" + i).GetComponent<Text>().enabled = true;
        }

        GameObject.Find("pauseBtn").GetComponent<tk2dButton>().enabled = true;

    }

    /// <summary>
    /// Resets the GameManager statics for a new game, including cash and drag counts, and returns
    /// to level selection.
    /// </summary>
    private void homeBtnFun()
    {
        GameObject.Find("playBtnSound").GetComponent<AudioSource>().Play();
        GameObject.Find("dialogHomeBtn").GetComponent<tk2dButton>().enabled = false;
        GameManager.itemCount = 1;
        GameManager.iterations = 1;
        GameManager.timeFlag = true;
        GameManager.pauseFlag = true;
        GameManager.chTime = true;
        GameManager.cashCount = 0;
        GameManager.totalDrags = 0;
        GameManager.Instance.itemCountIterator = 0;
        GameManager.LessTimeflag = true;
        GameManager.timeResumeFlag = false;
        Application.LoadLevel("levelSelectionScene");
    }

    /// <summary>
    /// Restarts the shopping scene with the round counters reset. Unlike homeBtnFun, it does not
    /// reset cashCount or totalDrags.
    /// </summary>
    private void againBtnFun()
    {
        GameObject.Find("playBtnSound").GetComponent<AudioSource>().Play();
        GameObject.Find("againBtn").GetComponent<tk2dButton>().enabled = false;
        GameManager.itemCount = 1;
        GameManager.iterations = 1;
        GameManager.timeFlag = true;
        GameManager.pauseFlag = true;
        GameManager.chTime = true;
        GameManager.Instance.itemCountIterator = 0;
        GameManager.LessTimeflag = true;
        GameManager.timeResumeFlag = false;
        Application.LoadLevel("shoppingScene");
    }


    /// <summary>
    /// Opens the time-saving dialog, pausing play the same way pauseBtnFun does and hiding the
    /// customer time bar. crossBtnFun(2) closes it.
    /// </summary>
    private void timeSavingBtn()
    {
        GameObject.Find("customerTimeBar").GetComponent<Image>().enabled = false;
        GameObject.Find("playBtnSound").GetComponent<AudioSource>().Play();
        GameObject.Find("timingSound").GetComponent<AudioSource>().Stop();
        GameManager.pauseFlag = false;
        GameObject.Find("blackLayer").GetComponent<SpriteRenderer>().enabled = true;

        timeSavingDialog.SetActive(true);

        //hiding the list
        for (int i = 1; i <= 5; i++)
        {
            GameObject.Find("item" + i + "Text").GetComponent<Text>().enabled = false;
            GameObject.Find("billItem" + i).GetComponent<Text>().enabled = false;
        }

        // Locks the pause button so a second dialog can't open over this one.
        GameObject.Find("pauseBtn").GetComponent<tk2dButton>().enabled = false;

    }



    // Update is called once per frame
    void Update()
    {

    }







}
