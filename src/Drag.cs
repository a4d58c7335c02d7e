/*
 * Makes an object with a collider follow the mouse while pressed and snap back to its starting
 * point on release, then reacts by the object's tag or name. The spa tools form a chain: soap,
 * shower, dryer and black-dot remover each enable the next tool's collider only when their release
 * check passes, and the remover shows the next-scene button once SpaScript's blackDots list is
 * empty. Shower and dryer drags fade sprites that their release checks then test. Shop items show
 * their sprite while held, the bill pays out once per GameManager.flag, and cash rotates on press
 * and release.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
 /// <summary>
 /// Unity sends the OnMouse messages below only to objects with a collider, so a BoxCollider is
 /// added if one is missing.
 /// </summary>
 [RequireComponent(typeof(BoxCollider))]

public class Drag : MonoBehaviour
{

    /// <summary>
    /// Its z is the depth passed to ScreenToWorldPoint on both press and drag, so the cursor maps
    /// onto the same plane both times.
    /// </summary>
    Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the cursor at press time; adding it while dragging
    /// keeps the grabbed point under the cursor instead of jumping the object's pivot to it.
    /// </summary>
    Vector3 offset;
    /// <summary>
    /// Raised after the press position is stored, on each drag frame after the move, and on release
    /// after the object snaps back; each is null with no subscribers, hence the null checks.
    /// </summary>
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    /// <summary>
    /// Shared by the soap, shower and dryer checks. Each release loop sets it true and clears it at
    /// the first dot that fails, so a tool passes only when every dot does.
    /// </summary>
    bool soapFlag;


   
    void Start()
	{
       
		  
	 }
	 /// <summary>
	 /// Unity runs an IEnumerator OnMouseDown as a coroutine, which lets the item branches keep the
	 /// parent Animator on for 1.2 seconds. The tool branches start effects and set the tool to its
	 /// resting size (2, or 186 for soap), the same size a passing release settles it to.
	 /// </summary>
	 IEnumerator OnMouseDown()
	{
        
    
        // Kept in the GameManager singleton so OnMouseUp can put the object back; it is one slot
        // shared by every Drag, so only the latest press is remembered.
        GameManager.Instance.is_old_position = gameObject.transform.position;
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        if (ActionDownEvent != null)
            ActionDownEvent();

        if (transform.gameObject.tag == "shower")
            {
             // Shower and dryer need a ParticleSystem on their first child, or GetComponent
             // returns null and Play throws.
             transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
             SpaScript.instance.clickSound.Play();
             iTween.ScaleTo(SpaScript.instance.showerTool, iTween.Hash("x", 2f, "y", 2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
             SpaScript.instance.waterShowerSound.Play();
             
            }
        if (transform.gameObject.tag == "dryer")
            {
            transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Play();
            SpaScript.instance.clickSound.Play();
            iTween.ScaleTo(SpaScript.instance.dryerTool, iTween.Hash("x", 2f, "y", 2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            SpaScript.instance.dryerSound.Play();

        }
        if (transform.gameObject.tag == "soap")
        {
            SpaScript.instance.clickSound.Play();
            // Soap uses scale 186 at rest and 195 for its failure pulse, where the other tools use
            // 2 and 2.1.
            iTween.ScaleTo(SpaScript.instance.soapTool, iTween.Hash("x", 186f, "y", 186f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
            SpaScript.instance.soapSound.Play();

        }
        if (transform.gameObject.tag == "blackDotRemover")
        {
            SpaScript.instance.clickSound.Play();
            iTween.ScaleTo(SpaScript.instance.blackDotRemover, iTween.Hash("x", 2f, "y", 2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));

        }
       
        if (transform.gameObject.tag == "hangedItems")
            {
            transform.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("pickingItems").GetComponent<AudioSource>().Play();
            // The parent Animator plays only for the 1.2 seconds after a pick-up; a release before
            // then hides the sprite while the timer still runs.
            transform.gameObject.GetComponentInParent<Animator>().enabled = true;
            yield return new WaitForSeconds(1.2f);
            transform.gameObject.GetComponentInParent<Animator>().enabled = false;

        }
        if (transform.gameObject.tag == "shoppingItems")
        {
            // The cart collider is enabled only while a shopping item is held; OnMouseUp disables
            // it again.
            GameObject.Find("cartCollider").GetComponent<BoxCollider>().enabled = true;
            transform.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("pickingItems").GetComponent<AudioSource>().Play();
            transform.gameObject.GetComponentInParent<Animator>().enabled = true;
            yield return new WaitForSeconds(1.2f);
            transform.gameObject.GetComponentInParent<Animator>().enabled = false;

        }

        if (transform.gameObject.tag == "withoutHanged")
        {
            transform.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("pickingItems").GetComponent<AudioSource>().Play();
         
        }
        if (transform.gameObject.tag == "cash")
        {

            // Cash turns to z 0 while held and back to z 90 on release.
            iTween.RotateTo(transform.gameObject, iTween.Hash("z", 0f,  "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        }


    }


    /// <summary>
    /// Unity calls this every frame the button stays down after pressing on the collider, so the
    /// fading below depends on how many frames the tool is dragged, not on distance.
    /// </summary>
    void OnMouseDrag()
	{
       
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        
        transform.position = curPosition;

        if (ActionMoveEvent != null)
            ActionMoveEvent();

        
        if (transform.gameObject.tag == "shower")
        {
            // Each frame lowers every soap dot's alpha by 0.002 and forces its colour to white;
            // from alpha 1 it takes about 476 frames to drop below the shower's 0.05 pass mark (1
            // - 0.002 × 476 = 0.048).
            foreach (GameObject dot in SpaScript.instance.soapMaterials)
            {
                dot.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, dot.GetComponent<SpriteRenderer>().color.a - 0.002f);

            }

          

        }
        if (transform.gameObject.tag == "dryer")
        {
            // Same fade for the water drops, which the dryer check tests against the same 0.05
            // mark.
            foreach (GameObject dot in SpaScript.instance.waterDrops)
            {
                dot.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, dot.GetComponent<SpriteRenderer>().color.a - 0.002f);

            }



        }
      


    }
    
	/// <summary>
	/// Also a coroutine, though only the bill branch waits. Every release first snaps the object
	/// back to where it was pressed, so tools and items never stay where they were dropped; the tag
	/// branches then judge the work.
	/// </summary>
	IEnumerator OnMouseUp()
    {
        gameObject.transform.position= GameManager.Instance.is_old_position;
    
        if (ActionUpEvent != null)
            ActionUpEvent();

        // Passes only when SpaScript's blackDots list is empty; otherwise the remover pulses
        // between sizes to invite another try.
        if (transform.gameObject.tag == "blackDotRemover")
        {
            if(SpaScript.instance.blackDots.Count==0)
            {
                SpaScript.instance.blackDotRemover.GetComponent<BoxCollider>().enabled = false;

                SpaScript.instance.workDoneParticles.Play();
                iTween.ScaleTo(SpaScript.instance.blackDotRemover, iTween.Hash("x", 2f, "y", 2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                // Last step of the tool chain: its pass reveals the next-scene button.
                SpaScript.instance.nextSceneBtn.SetActive(true);
            }
            else
            {
                iTween.ScaleTo(SpaScript.instance.blackDotRemover, iTween.Hash("x", 2.1f, "y", 2.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "islocal", true));

            }
           

           

        }
        if (transform.gameObject.tag == "shower")
        {
            SpaScript.instance.waterShowerSound.Stop();
            transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Stop();
            // The dryer unlocks only once every dot is under 0.05; otherwise the shower pulses.
            soapFlag = true;
            // An empty soapMaterials list skips the loop and leaves the flag true, so the check
            // passes.
            foreach (GameObject dot in SpaScript.instance.soapMaterials)
            {
                if (soapFlag && dot.GetComponent<SpriteRenderer>().color.a < 0.05f)
                {
                    
                    soapFlag = true;


                }
                else
                {


                    soapFlag = false;

                }
            }
                if (soapFlag)
                {
                    // On a pass the shower's own collider is turned off so it cannot be pressed
                    // again, and the dryer's is turned on, moving the chain one step on.
                    transform.gameObject.GetComponent<BoxCollider>().enabled = false;
                    iTween.ScaleTo(SpaScript.instance.showerTool, iTween.Hash("x", 2f, "y", 2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                    iTween.ScaleTo(SpaScript.instance.dryerTool, iTween.Hash("x", 2.1f, "y", 2.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "islocal", true));
                    SpaScript.instance.dryerTool.GetComponent<BoxCollider>().enabled = true;
                    SpaScript.instance.animatedCloseEyes.SetActive(true);
                    SpaScript.instance.characterCloseEyes.SetActive(false);
                    SpaScript.instance.characterBody.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 1f);
                    SpaScript.instance.animatedCloseEyes.GetComponent<UnityEngine.UI.Image>().color = new Color(1f, 1f, 1f, 1f);
                    // The water drops are switched on here for the dryer stage to fade and test.
                    foreach (GameObject drop in SpaScript.instance.waterDrops)
                    {
                        drop.SetActive(true);
                    }
                    SpaScript.instance.workDoneParticles.Play();
                    soapFlag = false;
                }
                else
                {
                    iTween.ScaleTo(SpaScript.instance.showerTool, iTween.Hash("x", 2.1f, "y", 2.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "islocal", true));

                }

            // Soap particles stop on every shower release, pass or fail.
            SpaScript.instance.soapParticles.Stop();
        }
        if (transform.gameObject.tag == "dryer")
        {
            SpaScript.instance.dryerSound.Stop();
            transform.GetChild(0).gameObject.GetComponent<ParticleSystem>().Stop();
            // The same rule applies: the dot remover unlocks only once every drop is under 0.05.
            soapFlag = true;
            // As with the shower, an empty waterDrops list passes at once.
            foreach (GameObject dot in SpaScript.instance.waterDrops)
            {
                if (soapFlag && dot.GetComponent<SpriteRenderer>().color.a < 0.05f)
                {
                    
                    soapFlag = true;


                }
                else
                {


                    soapFlag = false;

                }
            }
                if (soapFlag)
                {

                    transform.gameObject.GetComponent<BoxCollider>().enabled = false;

                    iTween.ScaleTo(SpaScript.instance.dryerTool, iTween.Hash("x", 2f, "y", 2f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                    iTween.ScaleTo(SpaScript.instance.blackDotRemover, iTween.Hash("x", 2.1f, "y", 2.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "islocal", true));
                    // Enabling the remover's collider is what lets its OnMouseDown fire at all.
                    SpaScript.instance.blackDotRemover.GetComponent<BoxCollider>().enabled = true;
                    SpaScript.instance.workDoneParticles.Play();
                }
                else
                {
                    iTween.ScaleTo(SpaScript.instance.dryerTool, iTween.Hash("x", 2.1f, "y", 2.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "islocal", true));

                }

        }
        if (transform.gameObject.tag == "soap")
        {
            SpaScript.instance.soapSound.Stop();
            soapFlag = true;
            foreach (GameObject dot in SpaScript.instance.soapMaterials)
            {
                // Soap passes when every dot's alpha is above 0.55, the opposite direction to the
                // shower and dryer checks (below 0.05).
                if (soapFlag && dot.GetComponent<SpriteRenderer>().color.a > 0.55f)
                {
                   
                    soapFlag = true;


                }
                else
                {


                    soapFlag = false;

                }
            }
                // A pass settles soap at 186, starts the shower pulsing and enables its collider,
                // the first link of the chain.
                if (soapFlag)
                {
                    transform.gameObject.GetComponent<BoxCollider>().enabled = false;

                    iTween.ScaleTo(SpaScript.instance.soapTool, iTween.Hash("x", 186f, "y", 186f, "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
                    iTween.ScaleTo(SpaScript.instance.showerTool, iTween.Hash("x", 2.1f, "y", 2.1f, "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "islocal", true));
                    SpaScript.instance.showerTool.GetComponent<BoxCollider>().enabled = true;
                    SpaScript.instance.workDoneParticles.Play();

                    soapFlag = false;
                }
                else
                {
                    iTween.ScaleTo(SpaScript.instance.soapTool, iTween.Hash("x", 195f, "y", 195f, "time", 0.5f, "easetype", iTween.EaseType.linear,  "looptype", iTween.LoopType.pingPong, "islocal", true));

                }

            SpaScript.instance.soapParticles.Stop();
        }
                                                                                                                                

        // Held items are drawn only while pressed: the sprite shown on press is hidden again here.
        if (transform.gameObject.tag=="hangedItems")
        {
            transform.gameObject.GetComponent<SpriteRenderer>().enabled = false;
           

        }
        if (transform.gameObject.tag == "shoppingItems")
        {
            transform.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cartCollider").GetComponent<BoxCollider>().enabled = false;

        }
        if (transform.gameObject.tag == "withoutHanged")
        {
            transform.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }

        // An untagged object becomes a hanged item from now on; because this runs after the
        // hangedItems branch, its sprite is not hidden on this release, only on later ones.
        if (transform.gameObject.tag == "Untagged")
        {
            transform.gameObject.tag = "hangedItems";
            GameObject.Find("cartCollider").GetComponent<BoxCollider>().enabled = false;
        }
        // Matched by name rather than tag.
        if (transform.gameObject.name == "finalBil")
        {
            // GameManager.flag gates the payout: clearing it first means repeat releases of the
            // bill pay nothing until the flag is set true again.
            if(GameManager.flag==true)
            {
                GameManager.flag = false;
                GameManager.totalServedCustomers++;
                GameObject.Find("finalBil").GetComponent<SpriteRenderer>().enabled = false;
                GameObject.Find("particle_1").GetComponent<ParticleSystem>().Play();
                GameObject.Find("coinsSound").GetComponent<AudioSource>().Play();
                // Each paid bill adds a flat 60 coins; three paid bills raise coinsSum by 180.
                GameManager.coinsSum += 60;
                dataEntryScript_1.instance.nextSceneBtn.SetActive(true);
                yield return new WaitForSeconds(1);
            }
            
            

        }
       
        if (transform.gameObject.tag == "cash")
        {
            // Release turns cash back to z 90, undoing the press rotation.
            iTween.RotateTo(transform.gameObject, iTween.Hash("z", 90f,  "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
        }



    }

}
