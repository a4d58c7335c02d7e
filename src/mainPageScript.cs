/*
 * Runs the title screen. Start plays the background music, fixes the camera aspect and staggers
 * looping tweens on the title and buttons. The public methods handle the rating, more-games and
 * advert buttons, and playBtnFun changes the scene after the play sound.
 */
using UnityEngine;
using System.Collections;

public class mainPageScript : MonoBehaviour
{
	IEnumerator Start ()
    {
        GameObject.Find("bgSound").GetComponent<AudioSource>().Play();
        // An aspect of 1.5 forces a 3:2 view whatever the screen shape.
        Camera.main.aspect = 1.5f;
        iTween.RotateTo(GameObject.Find("title"), iTween.Hash("z", -3.1f, "time", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        // The play button starts pulsing 0.3 seconds after the title sway begins. The other two
        // buttons pop in with an elastic ease and, one second later, get a gentle 1.02 pulse loop.
        yield return new WaitForSeconds(0.3f);
        iTween.ScaleTo(GameObject.Find("playBtn"), iTween.Hash("x", 1.2f, "y", 1.2f, "speed", 0.7f,"easetype", iTween.EaseType.easeOutElastic, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("moreFun"), iTween.Hash("x", 1.0f, "y", 1.0f,"speed", 0.5f,  "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(GameObject.Find("rateUs"),  iTween.Hash("x",1.0f, "y", 1.0f,"speed", 0.5f, "easetype", iTween.EaseType.easeOutElastic));
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(GameObject.Find("moreFun"), iTween.Hash("x", 1.02f, "y", 1.02f,"time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
        iTween.ScaleTo(GameObject.Find("rateUs"), iTween.Hash("x", 1.02f, "y", 1.02f,"time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
    }
    public void showInterstitial()
    {
        DorbeVan.ShowInterstitial();
    }

    IEnumerator playBtnFun()
    {
        GameObject.Find("playBtnSound").GetComponent<AudioSource>().Play();
        // The short wait gives the click sound time to play before the scene changes; SceneNumber
        // 2 is stored for the loading scene.
        yield return new WaitForSeconds(0.3f);
        Application.LoadLevel("LoadingScene");
        LoadingScene.SceneNumber = 2;
    }
    public void rateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.elvitostudio.shopping.makeup.game.free");
    }
    public void moreFun()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Elvito+-+Studios");
    }
	void Update ()
    {
	    
	}
}
