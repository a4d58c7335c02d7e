using UnityEngine;
using System.Collections;

/// <summary>
/// The loading scene. Callers load it and then set SceneNumber in the same frame; after a short wait
/// it loads the scene whose build index is SceneNumber.
/// </summary>
public class LoadingScene : MonoBehaviour {

	public static int SceneNumber;

	IEnumerator Start () {
		yield return new WaitForSeconds(1f);
		Application.LoadLevel(SceneNumber);
	}
}
