/*
 * Lets the player take three items from a wardrobe: this object itself, the scissors sprite and
 * the piece sprite. Each pickup is guarded by its own GameController flag. It adds the object to
 * the inventory, plays its sound, sets and saves the flag, then calls Alphas. Alphas hides every
 * sprite whose flag is set, so taken items stay hidden after the scene reloads.
 */
using UnityEngine;

public class ControlArmario : MonoBehaviour {

	GameController gc;

	private InventoryController iv;
	private TextController hintcontroller;
	public tk2dSprite tijerasSprite;
	public tk2dSprite pieza;

	// Use this for initialization
	void Start () {
		iv = InventoryController._instance;
		
		if (gc == null) {
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if (hintcontroller == null) {
			hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}

		Alphas();
	}
	
	void CogerAnzuelo(){
		if (!gc.Anzuelo) {
			//Añadimos el objeto al inventario
			iv.AddItems(this.gameObject);

			GetComponent<AudioSource>().Play();
			gc.Anzuelo = true;
			gc.SaveGameStatus();
			Alphas();
		}

	}

	void CogerPieza(){
		if (!gc.Piezacajon3) {
			//Añadimos el objeto al inventario
			iv.AddItems(pieza.gameObject);
			pieza.GetComponent<AudioSource>().Play();
			gc.Piezacajon3 = true;
			gc.SaveGameStatus();
			Alphas();
		}

	}

	void CogerTijeras(){
		if (!gc.Tijeras) {
			//Añadimos el objeto al inventario
			iv.AddItems(tijerasSprite.gameObject);
			tijerasSprite.GetComponent<AudioSource>().Play();
			gc.Tijeras = true;
			gc.SaveGameStatus();
			Alphas();
		}
		
	}
	
	/// <summary>
	/// A clear color hides a sprite and white shows it; the three checks are independent of each
	/// other.
	/// </summary>
	void Alphas(){
		
		if (gc.Anzuelo) {
			GetComponent<tk2dSprite>().color = Color.clear;
		}else{
			GetComponent<tk2dSprite>().color = Color.white;
		}
		if (gc.Tijeras) {
			tijerasSprite.color = Color.clear;
		}else{
			tijerasSprite.color = Color.white;
		}

		if (gc.Piezacajon3) {
			pieza.color = Color.clear;
		}else{
			pieza.color = Color.white;
		}
	}
}
