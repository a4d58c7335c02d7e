/*
 * Holds game-wide state as one lazily created GameManager object plus many static fields. Drag
 * uses both: the instance's is_old_position to return a released object, and the statics flag,
 * totalServedCustomers and coinsSum for the bill payout.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameManager
{
    public int count_1000_of_8500_8000;
    public int count_1000_of_4000;
    public int count_5000_of_5000;
    static GameManager instance;
    public static GameManager myMenuInstance;
    public Vector3 is_old_position;
    public List<int> menuSelection;
    public int menuIndex;
    public bool counterFlag;
    public static int selectionIndex;
    public float pos;
    public int itemCountIterator;
    public bool workNotDoneFlag;
    public static float levelTime;
    public static float customerTime;
    public static float timeTemp;
    public static float customerTimeTemp ;
    public static bool chTime = true;
    public static int totalCoins;
    public static List<int> menuSelectionList = new List<int>();
    public static int functionsCount = 1;
    public static int tempIndex ;
    public int variable;
    public static int totalServedCustomers;
    public static int levelNumber ;
    /// <summary>
    /// Grows by 60 for each bill Drag pays out.
    /// </summary>
    public static int coinsSum;
    public static int earnedCoinsFirstLevels ;
    public static bool overallTimeFlag ;
    public static bool timeFlag = true;
    public static bool pauseFlag = true;
    public static bool receptionFlag;
    public static bool customerTimeFlag;
    public static bool deliveryFlag;
    public static int itemCount = 1;
    public static int iterations = 1;
    public static int cashCount;
    public GameObject lastCharacter;
    public static int totalDrags;
    /// <summary>
    /// True allows one bill payout; Drag clears it when paying.
    /// </summary>
    public static bool flag;
    public static bool LessTimeflag = true;
    public static int timeSaveCoins;
    public int alphabetsIndex;
    public static bool timeResumeFlag;
    private GameManager() {

    }
    void Start()
    {
        myMenuInstance = this;
    }
    /// <summary>
    /// Creates the object on first access and returns that same one afterwards; the private
    /// constructor keeps other code from making a second.
    /// </summary>
    public static GameManager Instance
    {
       
        get
    {
            if (instance==null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }
}
