/*
 * Lets the player use the highlighted item named boton_ordenador_inventario on the monitor: the
 * item leaves the inventory, gc.BotonUsado is set and saved, a sound plays, and Alphas reveals the
 * luz, boton and pista sprites. Highlighting any other item calls GuiaController.ShowRamonHint.
 * With nothing highlighted, the localized faltaboton hint shows until the item is used.
 */
using UnityEngine;
using DG.Tweening;
using I2.Loc;

public class ControlMonitor : MonoBehaviour {


	#region Variables
	
	private GameController gc;
	private InventoryController iv;
	
	TextController hintcontroller;
	Transition tr;

	public tk2dSprite luz;
	public tk2dSprite boton;
	public tk2dSprite pista;
	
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
	
	void ENchufarMonitor(){
		if(iv.items[iv.CurrentSelected].name == "boton_ordenador_inventario" && iv.activateHighLight && !gc.BotonUsado){

			// itemsEncontrados is decremented before CurrentSelected is assigned, so the selection
			// takes the count left after removal.
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;

			gc.BotonUsado = true;
			gc.SaveGameStatus();

			GetComponent<AudioSource>().Play();

			iv.SaveInventory();
			Alphas();

		}else if(iv.items[iv.CurrentSelected].name != "boton_ordenador_inventario" && iv.activateHighLight && !gc.BotonUsado){
			GuiaController.ShowRamonHint();
		}else if(!gc.BotonUsado){
			hintcontroller.ShowHints(LocalizationManager.GetTermTranslation("faltaboton"));
		}
	}

	#region Messing with alphas

	/// <summary>
	/// All three sprites share the one flag, so they appear or vanish together.
	/// </summary>
	void Alphas(){
	
		if(gc.BotonUsado){

			pista.color = Color.white;
			luz.color = Color.white;
			boton.color = Color.white;

		}else{

			pista.color = Color.clear;
			luz.color = Color.clear;
			boton.color = Color.clear;

		}

	}

	#endregion

	#endregion
}
