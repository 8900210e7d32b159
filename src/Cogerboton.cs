/*
 * Lets the player pick up this object once: the first call to CogerBoton adds it to the shared
 * inventory, plays its sound, sets and saves gc.Boton, then hides the sprite. Start reads the same
 * flag, so a reloaded scene shows the object already taken.
 */
using UnityEngine;
using DG.Tweening;
using I2.Loc;

public class Cogerboton : MonoBehaviour {

	#region Variables

	private GameController gc;
	private InventoryController iv;

	TextController hintcontroller;
	
	#endregion

	#region Methods

	// Use this for initialization
	void Start () {

		iv = InventoryController._instance;

		if(gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}

		if(hintcontroller == null){
			hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}

		Alphas();

	}

	void CogerBoton(){
	
		if(!gc.Boton){
			iv.AddItems(gameObject);
			GetComponent<AudioSource>().Play();
			gc.Boton = true;
			gc.SaveGameStatus();
			Alphas();
		}

	}

	#region Functions for alphas

	void Alphas(){
	
		if(gc.Boton){
			GetComponent<tk2dSprite>().color = Color.clear;
		}else{
			GetComponent<tk2dSprite>().color = Color.white;
		}

	}

	#endregion

	#endregion
}
