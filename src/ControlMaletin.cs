/*
 * Runs a two-wheel number lock: MovePiece1 and MovePiece2 each advance one wheel's index through
 * 0-5, redraw its sprite and start CheckPuzle. When the indices reach 2 and 3, the lock sets and
 * saves gc.Maletin, which also stops further moves. After one second it asks the Transition fader
 * to load the next scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using I2.Loc;

public class ControlMaletin : MonoBehaviour {

	#region Variables

	private GameController gc;
	public int num1;
	public int num2;

	public tk2dSprite n1;
	public tk2dSprite n2;

	Transition tr;

	#endregion

	#region Methods

	// Use this for initialization
	void Start () {

		if(gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
			
		if(tr == null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
			
	}

	void MovePiece1(){

		if(!gc.Maletin){

			// Steps the dial through its six positions 0-5 and wraps: at 5, ++ makes 6 and % 6 gives 0.
			num1 = ++num1 % 6;
			ControlPuzle();

			n1.GetComponent<AudioSource>().Play();

			StartCoroutine(CheckPuzle());

		}
	}

	void MovePiece2(){

		if(!gc.Maletin){

			num2 = ++num2 % 6;
			ControlPuzle2();

			n1.GetComponent<AudioSource>().Play();

			StartCoroutine(CheckPuzle());

		}
	}

	void ControlPuzle(){

		//sprites son la primera es la misma primera posicion y asi hasta la sexta
		if(num1 == 0){
			n1.SetSprite("02");
		}else if(num1 == 1){
			n1.SetSprite("19");
		}else if(num1 == 2){
			n1.SetSprite("34");
		}else if(num1 == 3){
			n1.SetSprite("52");
		}else if(num1 == 4){
			n1.SetSprite("73");
		}else if(num1 == 5){
			n1.SetSprite("98");
		}

	}

	void ControlPuzle2(){

		if(num2 == 0){
			n2.SetSprite("02");
		}else if(num2 == 1){
			n2.SetSprite("19");
		}else if(num2 == 2){
			n2.SetSprite("34");
		}else if(num2 == 3){
			n2.SetSprite("52");
		}else if(num2 == 4){
			n2.SetSprite("73");
		}else if(num2 == 5){
			n2.SetSprite("98");
		}

	}

	IEnumerator CheckPuzle(){

		// Through the ControlPuzle methods, index 2 shows sprite "34" on n1 and index 3 shows "52"
		// on n2. Any other pair ends the coroutine with no effect.
		if(num1 == 2 && num2 == 3){

			gc.Maletin = true;
			gc.SaveGameStatus();

			yield return new WaitForSeconds(1f);

			tr.sceneToChange = "SubMaletinAbierto";
			tr.fadedNow = true;


		}

	}

	#endregion


}
