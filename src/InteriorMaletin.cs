/*
 * Offers two one-time pickups, the llave and pieza sprites, each guarded by its own flag
 * (gc.LlaveAula, gc.Piezacajon4). Taking one adds it to the inventory, plays its sound, saves the
 * flag and hides its sprite through Alphas. Start also runs Alphas, so taken items stay hidden
 * after a reload.
 */
using UnityEngine;
using I2.Loc;

public class InteriorMaletin : MonoBehaviour {

	#region Variables

	private GameController gc;
	private InventoryController iv;

	TextController hintcontroller;

	public tk2dSprite llave;
	public tk2dSprite pieza;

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

	void CogerLlaveAula(){
		if(!gc.LlaveAula){
			iv.AddItems(llave.gameObject);
			llave.GetComponent<AudioSource>().Play();
			gc.LlaveAula = true;
			gc.SaveGameStatus();
			Alphas();
		}
	}

	void CogerPieza(){
		if(!gc.Piezacajon4){
			iv.AddItems(pieza.gameObject);
			pieza.GetComponent<AudioSource>().Play();
			gc.Piezacajon4 = true;
			gc.SaveGameStatus();
			Alphas();
		}
	}

	#region Function for Changing Alphas

	void Alphas(){

		if(gc.LlaveAula){
			llave.color = Color.clear;
		}else{
			llave.color = Color.white;
		}

		if(gc.Piezacajon4){
			pieza.color = Color.clear;
		}else{
			pieza.color = Color.white;
		}

	}

	#endregion

	#endregion
}
