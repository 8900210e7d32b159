/*
 * Drives a cushion that must be cut open with scissors from the inventory before the coin inside
 * can be taken. Progress is kept in two GameController flags, TijerasUsadas and Moneda, and each
 * is saved right after it changes. Alphas redraws the cut-cushion and coin sprites from those
 * flags on Start and after each change. AbrirDescosidoYcogerMoneda picks one of four outcomes: use
 * the selected item, show a hint, take the coin, or complain that the cushion is sewn shut.
 */
using UnityEngine;

using I2.Loc;

public class ControlAlmohada : MonoBehaviour {
	GameController gc;
	private InventoryController iv;
	public tk2dSprite moneda;
	public tk2dSprite descosido;
	private TextController hintcontroller;
	private Transition tr;
	
	public AudioClip[] audios = new AudioClip[0];

	// Use this for initialization
	void Start () {
		if (gc == null) gc = GameObject.Find("GameController").GetComponent<GameController>();
		iv = InventoryController._instance;
		
		if (gc == null) {
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if (hintcontroller == null) {
			hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
		if (tr == null) {
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
	
		
		Alphas();
	}

	void AbrirDescosidoYcogerMoneda(){
		
		//Primera vez en la que usas el objeto del inventario
		if ((iv.items[iv.CurrentSelected]).name == "tijeras_inventario" && iv.activateHighLight && !gc.TijerasUsadas) {
			// Consumes the scissors: the found-count drops by one, the item is removed at the
			// selected index, and the selection is set to the new count; with 3 items the count
			// becomes 2 and CurrentSelected becomes 2.
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;
			gc.TijerasUsadas = true;
			gc.SaveGameStatus();
			descosido.GetComponent<AudioSource>().clip = audios[0];
			descosido.GetComponent<AudioSource>().Play();
			iv.SaveInventory();
			Alphas();
			
			
			//No usas el objeto correcto
		}else if ((iv.items[iv.CurrentSelected]).name != "tijeras_inventario" && iv.activateHighLight && !gc.TijerasUsadas) {
			
			GuiaController.ShowRamonHint();
			
			//Ya has descosido la almohada
		} else if (gc.TijerasUsadas) {
			// Once the cushion is cut, any later use goes to the coin pickup.
			CogerMoneda();
			
			//Sin tijeras
		} else {
			// Reached with nothing highlighted and the scissors not yet used; this plays the
			// second clip and shows the localized hint.
			descosido.GetComponent<AudioSource>().clip = audios[1];
			descosido.GetComponent<AudioSource>().Play();
			hintcontroller.ShowHints(LocalizationManager.GetTermTranslation("cocidocama"));
		}
	}

	void CogerMoneda(){
		// The Moneda flag makes taking the coin a one-time action; later calls do nothing.
		if (!gc.Moneda) {
			//Añadimos el objeto al inventario
			iv.AddItems(moneda.gameObject);
			moneda.GetComponent<AudioSource>().Play();
			gc.Moneda = true;
			gc.SaveGameStatus();
			Alphas();
		}
	}

	void Alphas()
	{
		if (gc.TijerasUsadas) {
			descosido.color = Color.white;
			if(gc.Moneda){
				moneda.color = Color.clear;
			}else{
				moneda.color = Color.white;
			}
		}else{
			descosido.color = Color.clear;
			moneda.color = Color.clear;
		}
	}
}
