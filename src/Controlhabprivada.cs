/*
 * Sets up the private room. It shows the sixth guide once and shows the door open when
 * PanelPrivada is saved. On a click it either fades to the SalaOperaciones scene or, while the
 * flag is false, shows the exper hint.
 */
using UnityEngine;
using DG.Tweening;

public class Controlhabprivada : MonoBehaviour {
	private GameController gc;
	private InventoryController iv;
	private TextController hintcontroller;
	Transition tr;
	 public tk2dSprite puerta;
	
	void Start(){
		
		if (gc==null) {
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		iv=InventoryController._instance;
		if (gc==null) {
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(hintcontroller==null){ hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>(); }
		if(tr==null){ tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>(); }
		if(!gc.Guide6){GuiaController.ShowGuide(I2.Loc.LocalizationManager.GetTermTranslation("Guide6",false)); gc.Guide6=true; gc.SaveGameStatus();}
		Alphas();
	}
	
	void Alphas(){
		if(gc.PanelPrivada){
			puerta.color=Color.white;
		}else{
			puerta.color=Color.clear;
		}
	}
	
	void Abrir(){
		// PanelPrivada is set by ControlPanelprivada when its code is entered, so this door stays
		// shut until then.
		if(gc.PanelPrivada){
			tr.sceneToChange="SalaOperaciones";
			tr.fadedNow = true;
		}else{
			hintcontroller.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("exper",false));
		}
	}
}
