/*
 * Handles trigger contacts between tagged objects, acting only through the shared
 * SpaScript.instance, which must exist in the scene. Soap touching the face starts particles and
 * fades in the soap sprites while contact lasts. A dot remover touching a black dot shrinks it and
 * drops it from the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class ColliderScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}

	private void OnTriggerEnter(Collider col) {
		// Both tags are checked because this script may sit on either kind of tool, and only the
		// soap-on-face pairing should start the particles and swap the animated closed eyes for
		// the static ones.
		if (transform.gameObject.tag == "soap" && col.gameObject.tag == "face") {
			Debug.Log("Inside Trigger Enter");
			SpaScript.instance.soapParticles.Play();
			SpaScript.instance.animatedCloseEyes.SetActive(false);
			SpaScript.instance.characterCloseEyes.SetActive(true);
		}
		if (transform.gameObject.tag == "dotRemover" && col.gameObject.tag == "blackDots") {
			iTween.ScaleTo(col.gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.5f, "easetype", iTween.EaseType.linear,
				"islocal", true));
			SpaScript.instance.pimplesRemovingSound.Play();
			// The dot leaves the list at once while its half-second shrink is still running; the
			// object itself stays in the scene at zero scale.
			SpaScript.instance.blackDots.Remove(col.gameObject);
		}
	}

	void OnTriggerStay(Collider col) {
		if(transform.gameObject.tag == "soap" && col.gameObject.tag == "face"){
			foreach (var dot in SpaScript.instance.soapMaterials){
				// Each stay call adds 0.002 alpha until it reaches 0.6: from 0 that takes 300
				// calls, and 0.599 ends at 0.601. The RGB is forced to white.
				if(dot.GetComponent<SpriteRenderer>().color.a < 0.6f){
					dot.GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,dot.GetComponent<SpriteRenderer>().color.a + 0.002f);
				}
			}
		}
	}

	void OnTriggerExit(Collider col) {
		if (transform.gameObject.tag == "soap" && col.gameObject.tag == "face") {
			SpaScript.instance.soapParticles.Stop();
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
