/*
 * Runs a puzzle of four balls, each cycling through four pictures, that opens a door holding a
 * film roll. Each Bola method advances its counter modulo 4, redraws that ball through its
 * ControlBola method and starts CheckSolution. The solution is 1, 0, 2, 3. It sets and saves
 * PuzleBolas, then after one second plays the sound and calls Alphas. The roll can be taken only
 * after the puzzle is solved, and only once, tracked by Rollopelicula.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Controlpuzlebolas : MonoBehaviour {

	GameController gc;
	private InventoryController iv;
	private TextController hintcontroller;

	public tk2dSprite puerta;
	public tk2dSprite rollo;
	public tk2dSprite bola1;
	public tk2dSprite bola2;
	public tk2dSprite bola3;
	public tk2dSprite bola4;

	/// <summary>
	/// Each counter stays in 0 to 3 and selects bola_semillas, bola_pala, bola_regadera or
	/// bola_arbol in that order.
	/// </summary>
	public int b1;
	public int b2;
	public int b3;
	public int b4;
	// Use this for initialization
	void Start () {
		iv = InventoryController._instance;

		if (gc == null) {
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		
		if (hintcontroller == null) {
			hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}

		Alphas ();
	}

	void CogerRollo(){

		if (gc.PuzleBolas && !gc.Rollopelicula) {
			iv.AddItems(rollo.gameObject);
			rollo.GetComponent<AudioSource>().Play();
			gc.Rollopelicula = true;
			gc.SaveGameStatus();
			Alphas();
		}
	}

	void Bola1(){

		if (!gc.PuzleBolas) {

			// Wraps after the fourth picture: from 3, (3 + 1) % 4 gives 0.
			b1 = (b1 + 1) % 4;
			ControlBola1 ();
			StartCoroutine ("CheckSolution");

		}
	}

	void Bola2(){
		
		if (!gc.PuzleBolas) {
			
			b2 = (b2 + 1) % 4;
			ControlBola2 ();
			StartCoroutine ("CheckSolution");
			
		}
	}

	void Bola3(){
		
		if (!gc.PuzleBolas) {
			
			b3 = (b3 + 1) % 4;
			ControlBola3 ();
			StartCoroutine ("CheckSolution");
			
		}
	}

	void Bola4(){
		
		if (!gc.PuzleBolas) {
			
			b4 = (b4 + 1) % 4;
			ControlBola4 ();
			StartCoroutine ("CheckSolution");
			
		}
	}
	IEnumerator CheckSolution(){
		// The flag is saved before the one-second wait, so the puzzle stays solved even if the
		// coroutine never resumes; the PuzleBolas checks already block further presses.
		if (b1 == 1 && b2 == 0 && b3 == 2 && b4 == 3) {
			gc.PuzleBolas = true;
			gc.SaveGameStatus();
			yield return new WaitForSeconds (1);
			GetComponent<AudioSource>().Play();
			Alphas ();
		}
	}
			
	void ControlBola1(){
		if (b1 == 0) {
			bola1.SetSprite("bola_semillas");
		}else if(b1 == 1){
			bola1.SetSprite("bola_pala");
		}else if(b1 == 2){
			bola1.SetSprite("bola_regadera");
		}else if(b1 == 3){
			bola1.SetSprite("bola_arbol");
		}
	}

	void ControlBola2(){
		if (b2 == 0) {
			bola2.SetSprite("bola_semillas");
		}else if(b2 == 1){
			bola2.SetSprite("bola_pala");
		}else if(b2 == 2){
			bola2.SetSprite("bola_regadera");
		}else if(b2 == 3){
			bola2.SetSprite("bola_arbol");
		}
	}

	void ControlBola3(){
		if (b3 == 0) {
			bola3.SetSprite("bola_semillas");
		}else if(b3 == 1){
			bola3.SetSprite("bola_pala");
		}else if(b3 == 2){
			bola3.SetSprite("bola_regadera");
		}else if(b3 == 3){
			bola3.SetSprite("bola_arbol");
		}
	}

	void ControlBola4(){
		if (b4 == 0) {
			bola4.SetSprite("bola_semillas");
		}else if(b4 == 1){
			bola4.SetSprite("bola_pala");
		}else if(b4 == 2){
			bola4.SetSprite("bola_regadera");
		}else if(b4 == 3){
			bola4.SetSprite("bola_arbol");
		}
	}

	void Alphas(){

		if (gc.PuzleBolas) {
			puerta.color = Color.white;
			// Draws the solved state directly: 1, 0, 2, 3 map to bola_pala, bola_semillas,
			// bola_regadera and bola_arbol.
			bola1.SetSprite("bola_pala");
			bola2.SetSprite("bola_semillas");
			bola3.SetSprite("bola_regadera");
			bola4.SetSprite("bola_arbol");
			if(gc.Rollopelicula){
				rollo.color = Color.clear;
			}else{
				rollo.color = Color.white;
			}
		}else{
			puerta.color = Color.clear;
			rollo.color = Color.clear;
		}
	}
}
