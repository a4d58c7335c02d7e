/*
 * One trigger handler serves several scene objects and picks its behaviour by the name of the
 * object it is attached to and the tag or name of what enters. The cart takes shopping items and
 * moves to the next scene after five. The shopping bag takes selected items, steps through the
 * data entry panels and unlocks the calculator buttons. The money bundles count dropped notes and
 * show the done button once every expected note is in. The bill collider raises a GameManager
 * flag. Progress lives in static GameManager fields and in shoppingScene.instance, so it carries
 * across these objects.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class cartColliderScript : MonoBehaviour
{
    /// <summary>
    /// Enabled by index 0 to 9 when a bag round finishes, so the list needs at least ten entries.
    /// </summary>
    public List<GameObject> calculatorButtons;
    /// <summary>
    /// Panels shown in turn as bag rounds advance; indices 0 to 3 are used.
    /// </summary>
    public List<GameObject> dataEntryInstances;
    /// <summary>
    /// Only index 2 is played here, when the calculator is unlocked.
    /// </summary>
    public List<AudioSource> callouts;
	void Start ()
    {
        
	}
	/// <summary>
	/// Declared as a coroutine so branches can wait with yield; each contact runs its own
	/// coroutine, and a wait delays only the steps after it.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
    {
        if(this.transform.gameObject.name == "cartCollider" && col.gameObject.tag == "shoppingItems")
        {
            // Clearing the tag stops the same item from passing the tag check again and being
            // counted twice.
            col.gameObject.tag = "Untagged";
            GameManager.Instance.itemCountIterator++;
            GameObject.Find("cartSound").GetComponent<AudioSource>().Play();
            GameObject.Find("starParticles").GetComponent<ParticleSystem>().Play();
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // Items are matched across lists by GameObject name, so the dragged item, its grid
            // copy and its cart copy must share a name; every match is changed, not only the
            // first.
            for(int i = 0; i < shoppingScene.instance.gridItems.Count; i++)
            {
                if(shoppingScene.instance.gridItems[i].transform.name == col.gameObject.name)
                {
                    shoppingScene.instance.gridItems[i].GetComponent<SpriteRenderer>().enabled = false;
                }
            }
            // gridNumber selects the cart layout that shows the item; only that layout's list is
            // updated.
            if(shoppingScene.instance.gridNumber == 1)
            {
                for(int i = 0; i < shoppingScene.instance.cart_grid_1_items.Count; i++)
                {
                    if(shoppingScene.instance.cart_grid_1_items[i].transform.name == col.gameObject.name)
                    {
                        shoppingScene.instance.cart_grid_1_items[i].GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
            }
            if (shoppingScene.instance.gridNumber == 2)
            {
                for (int i = 0; i < shoppingScene.instance.cart_grid_2_items.Count; i++)
                {
                    if (shoppingScene.instance.cart_grid_2_items[i].transform.name == col.gameObject.name)
                    {
                        shoppingScene.instance.cart_grid_2_items[i].GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
            }
            if (shoppingScene.instance.gridNumber == 3)
            {
                for (int i = 0; i < shoppingScene.instance.cart_grid_3_items.Count; i++)
                {
                    if (shoppingScene.instance.cart_grid_3_items[i].transform.name == col.gameObject.name)
                    {
                        shoppingScene.instance.cart_grid_3_items[i].GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
            }
            if (shoppingScene.instance.gridNumber == 4)
            {
                for (int i = 0; i < shoppingScene.instance.cart_grid_4_items.Count; i++)
                {
                    if (shoppingScene.instance.cart_grid_4_items[i].transform.name == col.gameObject.name)
                    {
                        shoppingScene.instance.cart_grid_4_items[i].GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
            }
            if (shoppingScene.instance.gridNumber == 5)
            {
                for (int i = 0; i < shoppingScene.instance.cart_grid_5_items.Count; i++)
                {
                    if (shoppingScene.instance.cart_grid_5_items[i].transform.name == col.gameObject.name)
                    {
                        shoppingScene.instance.cart_grid_5_items[i].GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
            }
            if (shoppingScene.instance.gridNumber == 6)
            {
                for (int i = 0; i < shoppingScene.instance.cart_grid_6_items.Count; i++)
                {
                    if (shoppingScene.instance.cart_grid_6_items[i].transform.name == col.gameObject.name)
                    {
                        shoppingScene.instance.cart_grid_6_items[i].GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
            }
            // Layouts 7 and 8 share the seventh cart list.
            if(shoppingScene.instance.gridNumber == 7 || shoppingScene.instance.gridNumber == 8)
            {
                for (int i = 0; i < shoppingScene.instance.cart_grid_7_items.Count; i++)
                {
                    if (shoppingScene.instance.cart_grid_7_items[i].transform.name == col.gameObject.name)
                    {
                        shoppingScene.instance.cart_grid_7_items[i].GetComponent<SpriteRenderer>().enabled = true;
                    }
                }
            }
            // The fifth item ends the round: after four items the counter is 4, this entry makes
            // it 5, and it is reset to 0 before the three second wait.
            if(GameManager.Instance.itemCountIterator == 5)
            {
                GameManager.Instance.pos = 0.0f;
                GameManager.Instance.itemCountIterator = 0;
                GameObject.Find("workDoneParticles").GetComponent<ParticleSystem>().Play();
                yield return new WaitForSeconds(3f);
                Application.LoadLevel("LoadingScene");
                LoadingScene.SceneNumber = 3;
            }
        }           

        // Items tagged selectedItems become children of the bag and can no longer be dragged,
        // because their Drag component is removed.
        if(this.transform.gameObject.name == "shoppingbagBack" && col.gameObject.tag == "selectedItems")
        {
            GameObject.Find("particles").GetComponent<ParticleSystem>().Play();
            Destroy(col.gameObject.GetComponent<Drag>());
            // The target is a local position, and the object is parented to the bag in this same
            // call.
            iTween.MoveTo(col.gameObject, iTween.Hash("x", 0.0f, "y", 0.48f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true ));
            col.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
            GameManager.itemCount++;
            col.gameObject.transform.parent = GameObject.Find("shoppingbagBack").transform;
            Debug.Log("print");           
            // Both text fields are cleared so the next entry starts blank.
            GameObject.Find("searchText").GetComponent<UnityEngine.UI.Text>().text = string.Empty;
            GameObject.Find("resultedText").GetComponent<UnityEngine.UI.Text>().text = string.Empty;

            // iterations counts bagged items from 1: the first disables dataEntryScript_1 and
            // shows panel 0, items 2 to 4 each hide the previous panel and show the next, and item
            // 5 changes no panel.
            if(GameManager.iterations == 1)
            {
                GameObject.Find("dataEntry").GetComponent<dataEntryScript_1>().enabled = false;
                dataEntryInstances[0].SetActive(true);
            }
            if(GameManager.iterations == 2)
            {
                dataEntryInstances[0].SetActive(false);
                dataEntryInstances[1].SetActive(true);
            }
            if (GameManager.iterations == 3)
            {
                dataEntryInstances[1].SetActive(false);
                dataEntryInstances[2].SetActive(true);
            }
            if(GameManager.iterations == 4)
            {
                dataEntryInstances[2].SetActive(false);
                dataEntryInstances[3].SetActive(true);
                
            }
            // Worked example: with iterations at 5, the fifth item skips the panel switches, the
            // increment makes it 6 and the calculator block runs. Then iterations and itemCount
            // return to 1 for another round.
            GameManager.iterations++;
            if(GameManager.iterations == 6)
            {
                Debug.Log("calculatorBtns");
                callouts[2].Play();
                for(int i = 0; i <= 9; i++)
                {
                    calculatorButtons[i].GetComponent<tk2dButton>().enabled = true; 
                }
                GameManager.iterations = 1;
                GameManager.itemCount = 1;
                GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
            }
        }

        // The four bundle branches differ only in the bundle and note names they pair; a note
        // dropped on the wrong bundle matches no branch and is ignored.
        if(this.transform.gameObject.name == "5Bundle" && col.gameObject.name == "fiveRupees")
        {
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("cashSound").GetComponent<AudioSource>().Play();
            // Disabling the collider keeps this note from entering a trigger again, so it is
            // counted once.
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameManager.cashCount++;            
            Destroy(col.gameObject.GetComponent<Drag>());
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dollars").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("dollars").GetComponent<Animator>().enabled = false;
            // totalDrags is the number of notes expected. With totalDrags 3, the third accepted
            // note makes cashCount 3 and, after the one second wait, shows the done button.
            if(GameManager.totalDrags == GameManager.cashCount)
            {
                generateBill();
            }           
            

        }

        if (this.transform.gameObject.name == "10Bundle" && col.gameObject.name == "tenRupees")
        {
            GameObject.Find("cashSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameManager.cashCount++;            
            Destroy(col.gameObject.GetComponent<Drag>());
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dollars").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("dollars").GetComponent<Animator>().enabled = false;
            if (GameManager.totalDrags == GameManager.cashCount)
            {
                generateBill();
            }
        }

        if (this.transform.gameObject.name == "50Bundle" && col.gameObject.name == "fiftyRupees")
        {
            GameObject.Find("cashSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameManager.cashCount++;            
            Destroy(col.gameObject.GetComponent<Drag>());
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dollars").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("dollars").GetComponent<Animator>().enabled = false;
            if (GameManager.totalDrags == GameManager.cashCount)
            {
                generateBill();
            }
        }

        if (this.transform.gameObject.name == "100Bundle" && col.gameObject.name == "hundredRupees")
        {
            GameObject.Find("cashSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            col.gameObject.GetComponent<BoxCollider>().enabled = false;
            GameManager.cashCount++;
            Destroy(col.gameObject.GetComponent<Drag>());
            col.gameObject.GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("dollars").GetComponent<Animator>().enabled = true;
            yield return new WaitForSeconds(1f);
            GameObject.Find("dollars").GetComponent<Animator>().enabled = false;
            if (GameManager.totalDrags == GameManager.cashCount)
            {
                generateBill();
            }
        }

        // Only raises the static GameManager flag.
        if(this.transform.gameObject.name == "chrBillCollider" && col.gameObject.name == "finalBil")
        {
            GameManager.flag = true;
        }
    }

    /// <summary>
    /// Resets both cash counters to 0 so the next payment counts from scratch, then enables the
    /// done button and starts a looping pingpong scale toward 0.8 so it pulses.
    /// </summary>
    void generateBill()
    {
        GameManager.cashCount = 0;
        GameManager.totalDrags = 0;
        GameObject.Find("doneBtn").GetComponent<tk2dButton>().enabled = true;
        iTween.ScaleTo(GameObject.Find("doneBtn"), iTween.Hash("x", 0.8f, "y", 0.8f, "time", 1f, "easetype", iTween.EaseType.linear,"islocal", true, "looptype", iTween.LoopType.pingPong));
    }
	void Update () 
    {
	    
	}
}
