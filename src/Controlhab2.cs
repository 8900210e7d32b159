/*
 * Sets up room two from saved flags. The pillow can be moved aside once, after which clicking it
 * opens its close-up scene. The knob can be picked into the inventory once. StartScene re-applies
 * both flags after each change.
 */
using UnityEngine;
using DG.Tweening;

public class Controlhab2 : MonoBehaviour {
	private GameController gc;
	
	public Transform almohadaGameObject;
	private InventoryController iv;
	public tk2dSprite pomoGameObject;
	Transition tr;

	
	void Start(){
		
		
		if (gc==null) {
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(tr==null){ tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>(); }
		
		iv=InventoryController._instance;
		StartScene();
		//guide 3	
		if(!gc.Guide3){GuiaController.ShowGuide(I2.Loc.LocalizationManager.GetTermTranslation("Guide3",false)); gc.Guide3=true; gc.SaveGameStatus();}
	}
	public void QuitarAlmohada(){
		if(!gc.Almohada){
			gc.Almohada=true;
			gc.SaveGameStatus();
			StartScene();
		}else{

			tr.sceneToChange="SubAlmohada";
			tr.fadedNow=true;
		}
	}
	void CogerPomo(){
		if(!gc.Pomo){
			iv.AddItems(pomoGameObject.gameObject);
			pomoGameObject.GetComponent<AudioSource>().Play();
			gc.Pomo=true;
			gc.SaveGameStatus();
			StartScene();
		}
	}


	void StartScene(){
		if(gc.Pomo){
			pomoGameObject.color=Color.clear;
		}else{
			pomoGameObject.color=Color.white;
		}
		if(gc.Almohada){
			// The moved pillow sits 142.2 units left of its starting x of 67.7.
			almohadaGameObject.position=new Vector3(-74.5f,-47.8f,0f);
		}
		else{
			almohadaGameObject.position=new Vector3(67.7f,-47.8f,0f);
		}
		
	}

}
