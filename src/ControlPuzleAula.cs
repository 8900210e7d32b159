/*
 * Runs two steps of the aula puzzle. UsarMedallon uses up "Medallon_inventario" and slides the
 * compuerta open with DOTween. ControlPuzle then lets the player turn four wheels, g1 to g4, in
 * 45-degree steps until CheckSolution finds the target position. r1 to r4 count each wheel's steps
 * modulo 8. puedo blocks new turns until the current tween calls Reset. Alphas rebuilds the view
 * from MedallonVideoUsado, PuzleVideo and Llavedespacho, and CogerGanzua then gives out llavedesp.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class ControlPuzleAula : MonoBehaviour {

	GameController gc;
	private InventoryController iv;

	TextController hintcontroller;

	public Transform compuerta;
	public tk2dSprite medallon;

	//Puzle Rueditas
	public tk2dSprite puerta;

	public tk2dSprite llavedesp;

	public int r1;
	public int r2;
	public int r3;
	public int r4;

	public Transform g1;
	public Transform g2;
	public Transform g3;
	public Transform g4;

	public bool puedo;
	// Use this for initialization
	void Start () {


		iv = InventoryController._instance;


		if(gc==null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}

		if(hintcontroller==null){
			hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
		Alphas ();
	}

	void UsarMedallon()
	{
		if (iv.items[iv.CurrentSelected].name=="Medallon_inventario" && iv.activateHighLight && !gc.MedallonVideoUsado) 
		{
			
			
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled  = false;
			gc.MedallonVideoUsado=true;
			medallon.color = Color.white;
			gc.SaveGameStatus();
			// The coroutine waits one second and then moves the compuerta, so the sound below
			// starts first.
			StartCoroutine(AbrirPuerta());
			medallon.GetComponent<AudioSource>().Play();	
			iv.SaveInventory();
			
			
		}
		else if (iv.items[iv.CurrentSelected].name!="Medallon_inventario" && iv.activateHighLight && !gc.MedallonVideoUsado) 
		{
			
			GuiaController.ShowRamonHint();
			
		}
		else
		{
			// This runs when nothing is highlighted and also on every tap after the medallion is
			// used.
			hintcontroller.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("bloqueapuerta"));
		}
		
		
	}
	IEnumerator AbrirPuerta()
	{
		yield return new WaitForSeconds (1.0f);
		// Tweens the x position to 1821.5 over three seconds. Alphas puts the compuerta at the
		// same x on later loads.
		compuerta.transform.DOMoveX (1821.5f, 3.0f);
	}

	void Alphas()
	{
		
		if(gc.MedallonVideoUsado)
		{
			medallon.color = Color.white;
			// On load, the compuerta jumps straight to the open position without animating.
			compuerta.transform.position = new Vector3(1821.5f, 30.4f, 0.0f);
		}
		
		if(gc.PuzleVideo)
		{
			// Each solved angle is the winning step count times 45: 7 gives 315, 0 gives 0, 1
			// gives 45 and 3 gives 135.
			g1.transform.eulerAngles = new Vector3(0.0f,0.0f,315.0f);
			g2.transform.eulerAngles = new Vector3(0.0f,0.0f,0.0f);
			g3.transform.eulerAngles = new Vector3(0.0f,0.0f,45.0f);
			g4.transform.eulerAngles = new Vector3(0.0f,0.0f,135.0f);
			puerta.color = Color.white;
			if(gc.Llavedespacho){llavedesp.color=Color.clear;}else{llavedesp.color=Color.white;}
		}else
		{
			puerta.color = Color.clear;
			llavedesp.color=Color.clear;
		}
	}
	void ControlPuzle(tk2dUIItem source)
	{
		// Input is accepted only after the medallion is used, before the puzzle is solved, and
		// while no turn is animating.
		if (!gc.PuzleVideo && !puedo && gc.MedallonVideoUsado) {

			puedo = true;
			if (source.name == "tapa1") {
				// Adds 45 degrees to the current z angle, and r counts the same turn. For example,
				// r1 at 7 wraps to 0 on the next turn.
				float newRotation = g1.rotation.eulerAngles.z + 45.0f;
				// OnComplete(Reset) clears puedo when the 0.4-second turn ends.
				g1.DORotate(new Vector3 (0.0f, 0.0f, newRotation), 0.4f).SetEase(Ease.Linear).OnComplete(Reset);
				r1 = (r1 + 1) % 8;
			}
			if (source.name == "tapa2") {
				float newRotation = g2.rotation.eulerAngles.z + 45.0f;
				g2.DORotate(new Vector3 (0.0f, 0.0f, newRotation), 0.4f).SetEase(Ease.Linear).OnComplete(Reset);
				r2 = (r2 + 1) % 8;
			}

			if (source.name == "tapa3") {
				float newRotation = g3.rotation.eulerAngles.z + 45.0f;
				g3.DORotate(new Vector3 (0.0f, 0.0f, newRotation), 0.4f).SetEase(Ease.Linear).OnComplete(Reset);
				r3 = (r3 + 1) % 8;
			}
			if (source.name == "tapa4") {
				float newRotation = g4.rotation.eulerAngles.z + 45.0f;
				g4.DORotate(new Vector3 (0.0f, 0.0f, newRotation), 0.4f).SetEase(Ease.Linear).OnComplete(Reset);
				r4 = (r4 + 1) % 8;
			}
			StartCoroutine (CheckSolution ());
		}
	}
	void Reset()
	{
		puedo = false;
	}
	IEnumerator CheckSolution()
	{
		// Waits half a second, longer than the 0.4-second turn, before comparing the counters.
		yield return new WaitForSeconds (0.5f);
		if(r1 == 7 && r2 ==0 && r3 == 1 && r4 == 3)
		{
			gc.PuzleVideo = true;
			gc.SaveGameStatus();
			GetComponent<AudioSource>().Play();
			Alphas ();

		}
	}
	void CogerGanzua()
	{
		// Requires PuzleVideo, and Llavedespacho stops a second pickup.
		if(!gc.Llavedespacho && gc.PuzleVideo)
		{
			iv.AddItems(llavedesp.gameObject);
			llavedesp.GetComponent<AudioSource>().Play();	
			gc.Llavedespacho = true;
			gc.SaveGameStatus();
			Alphas();
		}
	}

}
