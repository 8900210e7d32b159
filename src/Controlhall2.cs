/*
 * Runs the second hall's two doors. The patio door takes the lockpick the same way the corridor's
 * hab1 door takes its key: a hint for a wrong highlighted item, and a locked sound plus text when
 * nothing is highlighted. Once the flag is saved, the door leads to the patio. The dining-room
 * door goes to its puzzle scene until PuzlePuertaComedor is set, and to the dining room
 * afterwards.
 */
using UnityEngine;
using DG.Tweening;

public class Controlhall2 : MonoBehaviour {
	private GameController gc;
	private InventoryController iv;
	private TextController hintcontroller;
	
	public tk2dSprite puerta;
	public tk2dSprite puerta2;
	Transition tr;
	public AudioClip[] audios = new AudioClip[]{};
	
	
	void Start(){
		iv=InventoryController._instance;
		if (gc==null) {
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(hintcontroller==null){ hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>(); }
		if(tr==null){ tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>(); }
		Alphas();
	}
	/// <summary>
	/// The first two branches require the door still shut, so once PuertaPatio is saved every click
	/// reaches the scene change. audios[0] plays on unlocking and audios[1] on a locked click.
	/// </summary>
	void AbrirPatio(){
		if((iv.items[iv.CurrentSelected].name=="Ganzua_inventario") && iv.activateHighLight && !gc.PuertaPatio){
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;
			gc.PuertaPatio=true;
			gc.SaveGameStatus();
			puerta.GetComponent<AudioSource>().clip = audios[0];
			puerta.GetComponent<AudioSource>().Play();
			iv.SaveInventory();
			Alphas();
		}else if((iv.items[iv.CurrentSelected].name!="Ganzua_inventario") && iv.activateHighLight && !gc.PuertaPatio){
			GuiaController.ShowRamonHint();
		}else if(gc.PuertaPatio){
			
			tr.sceneToChange="patio";
			tr.fadedNow=true;
		}else{
			puerta.GetComponent<AudioSource>().clip = audios[1];
			puerta.GetComponent<AudioSource>().Play();
			hintcontroller.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("puertapatio",false));
		}
	}
	
	void Comedor(){
		if(!gc.PuzlePuertaComedor){
			
			tr.sceneToChange="Subpuzlecomedor";
			tr.fadedNow=true;
		}else{
			
			tr.sceneToChange="Comedor";
			tr.fadedNow=true;
		}
	}
	
	void Alphas(){
		if(gc.PuertaPatio){
			puerta.color=Color.white;
		}else{
			puerta.color=Color.clear;
		}
		if(gc.PuzlePuertaComedor){
			puerta2.color=Color.white;
		}else{
			puerta2.color=Color.clear;
		}
	}
}
