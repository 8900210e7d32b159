/*
 * Lets the player take a piece once. CogerPiezas adds this object to the inventory, plays its
 * sound and saves Piezacajon1. Alphas hides the sprite whenever that flag is set, so the piece
 * stays hidden when the scene is loaded again.
 */
using UnityEngine;
using DG.Tweening;
using I2.Loc;

public class Controlpieza1 : MonoBehaviour {



	private GameController gc;
	private InventoryController iv;
	private TextController hintcontroller;
	private tk2dSprite pieza;


	void Start(){



		iv = InventoryController._instance;
		


		if (gc == null) {
			gc = GameObject.Find ("GameController").GetComponent<GameController> ();
		}

		if (hintcontroller == null) {
			hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}

		if (pieza == null) {
			pieza = GetComponent<tk2dSprite>();
		}



		Alphas ();
		
	}

	



	void CogerPiezas(){
		
		if (gc.Piezacajon1 == false) {

			iv.AddItems(gameObject);
			GetComponent<AudioSource>().Play ();
			gc.Piezacajon1 = true;
			gc.SaveGameStatus ();
			Alphas();
		}
		
	}



	void Alphas(){
		
		if (gc.Piezacajon1 == false) {
			pieza.color = Color.white;

		}else{

			pieza.color = Color.clear;

			
		}
		
		
	}








}
