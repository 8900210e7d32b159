/*
 * Runs a four-dial combination lock. Each click on a dial named ruleta1 to ruleta4 turns it 45
 * degrees with a DOTween rotation and advances that dial's counter modulo 8. The puedo flag blocks
 * further clicks until the tween completes. After every click, CheckSolution waits out the tween;
 * if all four counters match the combination, it marks gc.PuzleDespacho, saves, and asks the
 * Transition fader to change scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using I2.Loc;

public class ControlCofre : MonoBehaviour {

	#region Variables

	private GameController gc;
	private InventoryController iv;

	TextController hintcontroller;
	Transition tr;

	public Transform ruleta1;
	public Transform ruleta2;
	public Transform ruleta3;
	public Transform ruleta4;

	/// <summary>
	/// Dial indices run 0-7, one per 45-degree step. Eight steps make a full turn, so each index
	/// follows its dial's angle relative to where it started.
	/// </summary>
	public int e1;
	public int e2;
	public int e3;
	public int e4;

	/// <summary>
	/// Busy flag: true while a dial is turning, and reset in each tween's OnComplete.
	/// </summary>
	public bool puedo;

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

	}

	void ControlPuzle(tk2dUIItem source){

		if(!gc.PuzleDespacho && !puedo){

			puedo = true;

			//just moving the pieces on the puzle
			if(source.name == "ruleta1"){
				// The target is taken from the current angle, so each click turns the dial exactly
				// one step further, whatever earlier clicks did.
				float desti = ruleta1.rotation.eulerAngles.z - 45f;
				ruleta1.DORotate(new Vector3(0f,0f,desti),0.4f).SetEase(Ease.Linear).OnComplete(() => puedo = false);		
				e1 = ++e1 % 8; //will indicate the angle that you are, just helping you to control the puzle
				source.GetComponent<AudioSource>().Play();
			}else if(source.name == "ruleta2"){
				source.GetComponent<AudioSource>().Play();
				float desti = ruleta2.rotation.eulerAngles.z - 45f;
				ruleta2.DORotate(new Vector3(0f,0f,desti),0.4f).SetEase(Ease.Linear).OnComplete(() => puedo = false);		
				e2 = ++e2 % 8;
			}else if(source.name == "ruleta3"){	
				source.GetComponent<AudioSource>().Play();
				float desti = ruleta3.rotation.eulerAngles.z - 45f;
				ruleta3.DORotate(new Vector3(0f,0f,desti),0.4f).SetEase(Ease.Linear).OnComplete(() => puedo = false);		
				e3 = ++e3 % 8;
			}else if(source.name == "ruleta4"){	
				source.GetComponent<AudioSource>().Play();
				float desti = ruleta4.rotation.eulerAngles.z - 45f;
				ruleta4.DORotate(new Vector3(0f,0f,desti),0.4f).SetEase(Ease.Linear).OnComplete(() => puedo = false);		
				e4 = ++e4 % 8;
			}

			StartCoroutine(CheckSolution());

		}
	}

	//Checking for the solution
	IEnumerator CheckSolution(){
	
		yield return new WaitForSeconds(0.4f); //just waiting for the transition to end

		if(e1 == 4 && e2 == 2 && e3 == 5 && e4 == 7){

			GetComponent<AudioSource>().Play();

			gc.PuzleDespacho = true;
			gc.SaveGameStatus();

			tr.sceneToChange = "Subinteriorcofre";
			tr.fadedNow = true;


		}
	}



	#endregion

}
