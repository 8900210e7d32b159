/*
 * Handles a coin machine. Using the highlighted coin item consumes it, sets and saves
 * gc.MonedaUsada, and plays an animation that turns the dial and drops the medallion. After that,
 * CogerMedallon lets the player take the medallion once. Start reapplies both flags so a reloaded
 * scene shows the machine in its finished state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using I2.Loc;

public class ControlMaquina : MonoBehaviour {

	#region Variables

	private GameController gc;
	private InventoryController iv;

	TextController hintcontroller;

	public tk2dSprite moneda;
	public Transform giratorio;
	public tk2dSprite medallon;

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

		Alphas();
		Alphamedallon();

	}

	void UsarMoneda() {
		// iv.items is indexed with CurrentSelected before the highlight check, so the list must
		// hold that index whenever this runs.
		if(iv.items[iv.CurrentSelected].name == "Moneda_cama_inventario" && iv.activateHighLight && !gc.MonedaUsada){

			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;
			
			// Set before ComenzarGiro starts, because the coroutine runs up to its first yield at
			// once and checks this flag.
			gc.MonedaUsada = true;

			StartCoroutine(ComenzarGiro());

			gc.SaveGameStatus();
			
			moneda.GetComponent<AudioSource>().Play();
			
			iv.SaveInventory();

		}else if(iv.items[iv.CurrentSelected].name != "Moneda_cama_inventario" && iv.activateHighLight && !gc.MonedaUsada){
			GuiaController.ShowRamonHint();
		}else if(!gc.MonedaUsada){
			hintcontroller.ShowHints(LocalizationManager.GetTermTranslation("maquinabolas"));
		}
	}

	#region Functions for Giro and changing alphas

	IEnumerator ComenzarGiro(){
	
		if(gc.MonedaUsada){
			
			moneda.color = Color.white;
			
			yield return new WaitForSeconds(0.5f);
			
			giratorio.DORotate(new Vector3(0f,0f,-120f),2f).OnComplete(Volver);
			
		}

	}

	void Volver(){

		moneda.color = Color.clear;
						
		giratorio.DORotate(new Vector3(0f,0f,0f),2f);
		
		medallon.transform.DOMoveY(-424.4f, 1f);

	}

	void Alphas(){

		if(gc.MonedaUsada){

			// This is the same Y the Volver tween ends at, so after a reload the medallion appears
			// already dropped.
			medallon.transform.position = new Vector3(-25f,-424.4f,0f);

		}else{

			moneda.color = Color.clear;

		}
	
	}

	void Alphamedallon(){
		if(gc.MedallonVideo){
			medallon.color = Color.clear;
		}else{
			medallon.color = Color.white;
		}
	}

	void CogerMedallon() {
		if(!gc.MedallonVideo && gc.MonedaUsada){
			iv.AddItems(medallon.gameObject);
			medallon.GetComponent<AudioSource>().Play();
			gc.MedallonVideo = true;
			gc.SaveGameStatus();
			Alphamedallon();
		}
	}

	#endregion

	#endregion


}
