/*
 * Handles a wardrobe door that needs a knob from the inventory. The first time the knob is
 * selected and highlighted, UsarPomo consumes it. Any other highlighted item gives a hint. Once
 * the knob is used, the door switches to the SubArmario scene through the fader. Otherwise a clip
 * plays and a localized hint appears. PomoUsado is saved on use, and Alphas shows the door sprite
 * only while it is set.
 */
using UnityEngine;

using I2.Loc;

public class ControlHab1 : MonoBehaviour {
	GameController gc;
	Transition tr;
	private InventoryController iv;
	public tk2dSprite puertaarmario;
	private TextController hintcontroller;
	public AudioClip[] audios = new AudioClip[0];

	void Start () {
		if (gc == null) gc = GameObject.Find("GameController").GetComponent<GameController>();
		if (tr == null) tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		if (hintcontroller == null) hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		iv = InventoryController._instance;
		Alphas ();

	}

	void UsarPomo(){

		//Primera vez en la que usas el objeto del inventario
		if ((iv.items[iv.CurrentSelected]).name == "Pomo_inventario" && iv.activateHighLight && !gc.PomoUsado) {
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			// After removal the selection points at the new found-count; with 4 items and one
			// consumed, it becomes 3.
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;
			gc.PomoUsado = true;
			gc.SaveGameStatus();
			puertaarmario.GetComponent<AudioSource>().clip = audios[0];
			puertaarmario.GetComponent<AudioSource>().Play();
			iv.SaveInventory();
			Alphas();


			//No usas el objeto correcto
		}else if ((iv.items[iv.CurrentSelected]).name != "Pomo_inventario" && iv.activateHighLight && !gc.PomoUsado) {

			GuiaController.ShowRamonHint();
			
			//Has completado el puzle para abrir la puerta
		} else if (gc.PomoUsado) {
			tr.sceneToChange = "SubArmario";
			tr.fadedNow = true;
			
			//Sin pomo
		} else {
			puertaarmario.GetComponent<AudioSource>().clip = audios[1];
			puertaarmario.GetComponent<AudioSource>().Play();
			hintcontroller.ShowHints(LocalizationManager.GetTermTranslation("faltapomo"));
		}
	}

	void Alphas(){
		if (!gc.PomoUsado) {
			puertaarmario.color = Color.clear;
		} else {
			puertaarmario.color = Color.white;
		}
	}
}
