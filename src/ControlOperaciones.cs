/*
 * Shows the Guide8 guide on first entry and offers the manivela sprite as a one-time pickup
 * guarded by gc.ManivelaCocina. The boton and monitor sprites appear only after gc.BotonUsado is
 * set, which ControlMonitor does, so this scene reflects progress made in another one.
 */
using UnityEngine;
using DG.Tweening;
using I2.Loc;

public class ControlOperaciones : MonoBehaviour {

	#region Variables
	
	private GameController gc;
	private InventoryController iv;

	TextController hintcontroller;
	Transition tr;

	public tk2dSprite manivela;
	public tk2dSprite boton;
	public tk2dSprite monitor;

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

		// The Guide8 text shows on the first visit; gc.Guide8 is then set and saved.
		if(!gc.Guide8){
			GuiaController.ShowGuide(LocalizationManager.GetTermTranslation("Guide8"));
			gc.Guide8 = true;
			gc.SaveGameStatus();
		}

		Alphas();

	}

	void CogerManivela(){
		// The flag guard stops a second pickup from adding a duplicate to the inventory.
		if(!gc.ManivelaCocina){
			iv.AddItems(manivela.gameObject);
			manivela.GetComponent<AudioSource>().Play();
			gc.ManivelaCocina = true;
			gc.SaveGameStatus();
			Alphas();
		}
	}

	#region Function for Changing Alphas

	void Alphas(){

		// Color.clear hides a sprite and Color.white shows it at full opacity; the manivela is
		// hidden once taken.
		if(gc.ManivelaCocina){
			manivela.color = Color.clear;
		}else{
			manivela.color = Color.white;
		}

		if(gc.BotonUsado){
			boton.color = Color.white;
			monitor.color = Color.white;
		}else{
			boton.color = Color.clear;
			monitor.color = Color.clear;
		}


	}

	#endregion

	#endregion
}
