/*
 * Collects an item on PushItem: the object is added to the inventory, its sound plays, its
 * renderer is hidden and textToShow appears on the hint scroll. Cogido makes later calls do
 * nothing.
 */
using UnityEngine;

public class PushItemController : MonoBehaviour {


private bool Cogido;
public string textToShow;
public bool UnitySprite;

private TextController hintController;

	void Start(){

		if (hintController == null) {
						hintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
				}

	}

	public void PushItem(){
		if (Cogido == false) {

			var ic = InventoryController._instance;
			ic.AddItems(this.gameObject);
			GetComponent<AudioSource>().Play ();

			// UnitySprite picks which renderer to hide: SpriteRenderer when true, MeshRenderer
			// otherwise.
			if(UnitySprite){
				gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}else{
				gameObject.GetComponent<MeshRenderer>().enabled = false;
			}

			hintController.ShowHints(textToShow);		                           

			Cogido = true;
				}
	}
	public void PlayVideo(){

	}



}
