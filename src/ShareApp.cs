/*
 * Sends the game's name and link as plain text through Android's share chooser, calling Android
 * from C# via Unity's Java bridge, so it only works in an Android player.
 */
using UnityEngine;

public class ShareApp : MonoBehaviour {

	public string GameName;
	public string GameLink;
	
	private string linkSharing;
	
	public  void shareTextORLink()
	{
		linkSharing=string.Empty;
		// Name and link are separated by one blank line.
		linkSharing=GameName+"\n\n"+GameLink;
		
		AndroidJavaClass intentClass=new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject=new AndroidJavaObject("android.content.Intent");
		
		intentObject.Call<AndroidJavaObject>("setAction",intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType","text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_TEXT"),linkSharing);
		
		AndroidJavaClass unity=new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity=unity.GetStatic< AndroidJavaObject>("currentActivity");
		
		// The send intent is wrapped in a chooser titled "Share Game Via", which is started from
		// Unity's current activity.
		AndroidJavaObject jChooser=intentClass.CallStatic<AndroidJavaObject>("createChooser",intentObject,"Share Game Via");
		currentActivity.Call("startActivity",jChooser);
	}
}
