/*
 * Opens a door with the inventory item named llave_reloj_pasillo_inventario. On success the item
 * is removed, gc.LlaveRaraUsada is set and saved, the open clip plays, the Guide9 guide appears,
 * and Alphas shows the door sprite. Other highlighted items get the ShowRamonHint reply. With
 * nothing highlighted, the locked clip plays along with the textocamion hint.
 */
using UnityEngine;
using DG.Tweening;
using I2.Loc;

public class ControlPuertaCamion : MonoBehaviour {

	#region Variables

	private GameController gc;
	private InventoryController iv;

	TextController hintcontroller;
	
	public tk2dSprite puerta;
	Transition tr;

	/// <summary>
	/// Needs at least two clips: index 0 plays when the door opens and index 1 when it is still
	/// locked.
	/// </summary>
	public AudioClip[] audios = new AudioClip[0];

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
		
		if(tr == null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}

		Alphas();
		
	}

	void AbrirPatio(){
		if(iv.items[iv.CurrentSelected].name == "llave_reloj_pasillo_inventario" && iv.activateHighLight && !gc.LlaveRaraUsada){

			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;

			gc.LlaveRaraUsada = true;
			gc.SaveGameStatus();

			puerta.GetComponent<AudioSource>().clip = audios[0];
			puerta.GetComponent<AudioSource>().Play();

			GuiaController.ShowGuide(LocalizationManager.GetTermTranslation("Guide9"));

			iv.SaveInventory();
			Alphas();

		}else if(iv.items[iv.CurrentSelected].name != "llave_reloj_pasillo_inventario" && iv.activateHighLight && !gc.LlaveRaraUsada){
			GuiaController.ShowRamonHint();
		}else if(!gc.LlaveRaraUsada){

			puerta.GetComponent<AudioSource>().clip = audios[1];
			puerta.GetComponent<AudioSource>().Play();
			hintcontroller.ShowHints(LocalizationManager.GetTermTranslation("textocamion"));

		}			

	}

	#region Functions for Changing Alphas

	void Alphas(){

		// The door sprite is visible only once the key has been used.
		if(gc.LlaveRaraUsada){
			puerta.color = Color.white;
		}else{
			puerta.color = Color.clear;
		}

	}

	#endregion

	#endregion
}
