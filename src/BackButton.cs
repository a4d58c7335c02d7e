/*
 * Returns to the scene named in goToScene when Escape is pressed. It first resets GameManager's
 * shared static counters and flags to their starting values and stops the background music. The
 * flag field lets this run only once per instance, because GetKey stays true on every frame the
 * key is held.
 */
using UnityEngine;

public class BackButton : MonoBehaviour
{
    public string goToScene;
    public bool flag;
	void Start ()
    {
        flag = true;
	}
	
	void Update ()
    {
	    if(flag && Input.GetKey(KeyCode.Escape))
        {
            flag = false; 
            GameManager.totalServedCustomers = 0;
            GameManager.totalCoins = 0;
            GameManager.coinsSum = 0;
            GameManager.earnedCoinsFirstLevels = 0;
            GameManager.timeFlag = false;
            GameManager.LessTimeflag = true;
            GameManager.pauseFlag = true;
            GameManager.chTime = true;
            GameManager.cashCount = 0;
            GameManager.totalDrags = 0;
            GameManager.timeTemp = 1f;
            GameManager.itemCount = 1;            
            GameManager.Instance.itemCountIterator = 0;
            GameManager.timeResumeFlag = false;
            GameObject.Find("bgSound").GetComponent<AudioSource>().Stop();
            UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(goToScene);
        }
	}
}
