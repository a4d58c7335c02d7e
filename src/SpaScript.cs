using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The spa scene. Drag and ColliderScript read its tools, effects and sounds through instance; the
/// next button appears once the black dots are gone.
/// </summary>
public class SpaScript : MonoBehaviour {

	public static SpaScript instance;

	public ParticleSystem soapParticles;
	public ParticleSystem workDoneParticles;
	public GameObject animatedCloseEyes;
	public GameObject characterCloseEyes;
	public GameObject characterBody;
	public GameObject showerTool;
	public GameObject dryerTool;
	public GameObject soapTool;
	public GameObject blackDotRemover;
	public GameObject nextSceneBtn;
	public AudioSource clickSound;
	public AudioSource pimplesRemovingSound;
	public AudioSource waterShowerSound;
	public AudioSource dryerSound;
	public AudioSource soapSound;
	public List<GameObject> blackDots;
	public List<GameObject> soapMaterials;
	public List<GameObject> waterDrops;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Set after the load call, like dataEntryScript_1.goToNextScene, because the load completes at the
	/// end of the frame.
	/// </summary>
	public void goToNextScene () {
		Application.LoadLevel("LoadingScene");
		LoadingScene.SceneNumber = 5;
	}
}
