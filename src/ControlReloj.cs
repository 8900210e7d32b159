/*
 * Runs a clock puzzle. Each button press turns the minute or hour hand by 30 degrees with a 0.4
 * second tween and advances e1 (minutes) or e2 (hours) modulo 12. While a hand is turning, puedo
 * is true and further presses are ignored. CheckSolution waits out the tween and then tests for e1
 * == 3 and e2 == 6. On success it saves PuzleReloj, reveals the door and key through Alphas and
 * plays the door sound. After that, CogerLlave hands over the key only once, guarded by LlaveRara.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using I2.Loc;

public class ControlReloj : MonoBehaviour {


	private GameController gc;
	private InventoryController iv;
	public Transform horas;
	public Transform minutos;
	public tk2dSprite puerta;
	public tk2dSprite llave;

	private TextController hintcontroller;
	private Transition tr;

	public int e1;
	public int e2;


	public bool puedo;



	void Start(){

		if (gc == null) {
			gc = GameObject.Find ("GameController").GetComponent<GameController> ();
		}

		iv = InventoryController._instance;

		if (gc == null) {
			gc = GameObject.Find ("GameController").GetComponent<GameController> ();
		}

		if (hintcontroller == null) {
			hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}

		if (tr == null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
		Alphas ();
		
	}

	void ControlRelojPuzle(tk2dUIItem source){

		if (gc.PuzleReloj == false && puedo == false) {

			puedo = true;

			if (source.name == "BotonMinutos") {

				// Subtracting 30 turns the hand one twelfth of a turn clockwise; for example, z =
				// 0 becomes -30.
				float rotateAngle = (minutos.rotation.eulerAngles.z) - 30;

				minutos.DORotate (new Vector3 (0, 0, rotateAngle), 0.4f, RotateMode.Fast).SetEase (Ease.Linear).OnComplete (delegate() {puedo = false;});

				e1 = (e1 + 1) % 12;
				
				
			} else if (source.name == "BotonHoras") {


				float rotateAngle = (horas.rotation.eulerAngles.z)-30;

				horas.DORotate (new Vector3 (0, 0, rotateAngle), 0.4f, RotateMode.Fast).SetEase (Ease.Linear).OnComplete (delegate() {puedo = false;});


				e2 = (e2 + 1) % 12;

			}

			StartCoroutine (CheckSolution ());

		}
	}

	void CogerLlave(){

		if (gc.PuzleReloj == true && gc.LlaveRara == false) {

			iv.AddItems(llave.gameObject);
			llave.GetComponent<AudioSource>().Play ();
			gc.LlaveRara = true;
			gc.SaveGameStatus ();
			Alphas();
		}

	}



	/// <summary>
	/// The fixed angles match the solved counters: 3 steps of -30 give -90 for the minute hand, and
	/// 6 steps give -180 for the hour hand. Before solving, the door and key are transparent; after
	/// solving, the key shows only until it is taken.
	/// </summary>
	void Alphas(){

		if (gc.PuzleReloj == false) {
			puerta.color =Color.clear;
			llave.color = Color.clear;
		}else{

			puerta.color = Color.white;

			horas.eulerAngles = new Vector3(0,0,-180);
			minutos.eulerAngles = new Vector3(0,0,-90);

			if (gc.LlaveRara == false) {
				llave.color = Color.white;
			}else{
				llave.color = Color.clear;
			}
		}


	}


	private IEnumerator CheckSolution(){

		// The wait equals the tween length, so the check runs after the hand has landed.
		yield return new WaitForSeconds(0.4f);

		if (e1 == 3 && e2 == 6) {

			gc.PuzleReloj = true;
			gc.SaveGameStatus ();
			Alphas();
			puerta.GetComponent<AudioSource>().Play();

		}else{
			yield break;

		}

	}




}
