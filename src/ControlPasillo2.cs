/*
 * Handles the second corridor. The cleaning-room door opens and saves on the first click, then
 * fades to its scene on later clicks. The drawer sends the player to the opened-drawer or
 * drawer-puzzle scene depending on the PuzleCajon flag. Alphas mirrors the saved door, drawer and
 * clock flags onto sprite visibility.
 */
using UnityEngine;
using DG.Tweening;

public class ControlPasillo2 : MonoBehaviour {
	private GameController gc;
	tk2dSprite puerta;
	
	public tk2dSprite cajon;
	public tk2dSprite minipuerta;
	public tk2dSprite agujasol;
	public tk2dSprite agujas;
	 Transition tr;
	
	void Start(){
		if (gc==null) {
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		puerta=GetComponent<tk2dSprite>();
		if(tr==null){ tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>(); }
		Alphas();
	}
	void AbrirPuerta(){
		if(!gc.PuertaLimpieza){
			GetComponent<AudioSource>().Play();
			gc.PuertaLimpieza=true;
			Alphas();
			gc.SaveGameStatus();
		}else{
			tr.sceneToChange="limpieza";
			tr.fadedNow=true;
		}
	}
	void PuzleCajon(){
		if(gc.PuzleCajon){
			tr.sceneToChange="SubCajonAbierto";
			tr.fadedNow=true;
		}else{
			tr.sceneToChange="SubPuzleCajon";
			tr.fadedNow=true;
		}
	}
	
	void Alphas(){
		if(gc.PuertaLimpieza){
			puerta.color=Color.white;
		}else{
			puerta.color=Color.clear;
		}
		if(gc.PuzleCajon){
			cajon.color=Color.white;
		}else{
			cajon.color=Color.clear;
		}
		if(gc.PuzleReloj){
			minipuerta.color=Color.white;
			agujasol.color=Color.white;
			// While the clock puzzle is unsolved, the plain hands show and the small door and
			// solved hands stay hidden; solving swaps them.
			agujas.color=Color.clear;
		}else{
			minipuerta.color=Color.clear;
			agujasol.color=Color.clear;
			agujas.color=Color.white;
		}
	}
}
