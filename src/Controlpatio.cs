/*
 * Trades the highlighted Anzuelo_inventario item for the llave sprite. The item is removed,
 * gc.AnzueloUsado and gc.LlaveCine are set, the key is added to the inventory with a sound, and
 * state and inventory are saved. Other highlighted items get ShowRamonHint. With nothing
 * highlighted, the llaveanzuelo hint shows until the trade is done.
 */
using UnityEngine;
using I2.Loc;

public class Controlpatio : MonoBehaviour {

	#region Variables

	private GameController gc;
	private InventoryController iv;

	TextController hintcontroller;
	Transition tr;

	public tk2dSprite llave;

	#endregion

	#region Methods

	// Use this for initialization
	void Start () {

		if(gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}

		iv = InventoryController._instance;
		
		if(gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		
		if(hintcontroller == null){
			hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
		
		if(tr == null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}

		Alphas();

	}

	void UsarAnzuelo(){
		if(iv.items[iv.CurrentSelected].name == "Anzuelo_inventario" && iv.activateHighLight && !gc.AnzueloUsado){
			
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;
			
			gc.AnzueloUsado = true;

			iv.AddItems(llave.gameObject);
			llave.GetComponent<AudioSource>().Play();

			gc.LlaveCine = true;
			gc.SaveGameStatus();
			
			iv.SaveInventory();
			Alphas();
			
		}else if(iv.items[iv.CurrentSelected].name != "Anzuelo_inventario" && iv.activateHighLight && !gc.AnzueloUsado){
			GuiaController.ShowRamonHint();
		}else if(!gc.AnzueloUsado){
			hintcontroller.ShowHints(LocalizationManager.GetTermTranslation("llaveanzuelo"));
		}
	}

	#region Function for Changing Alphas


	void Alphas(){
	
		// Keyed to gc.LlaveCine rather than gc.AnzueloUsado. Both flags are set together here, so
		// the key sprite disappears as soon as it is taken.
		if(gc.LlaveCine){
			llave.color = Color.clear;
		}else{
			llave.color = Color.white;
		}

	}

	#endregion

	#endregion
}
