/*
 * Runs a drawer puzzle with four lights. Each Luz handler advances its light's counter through
 * 0–3, repaints that light's sprite and starts a check. When the counters read 1, 2, 0 and 3, the
 * PuzleCajon flag is set and saved, and one second later the fader is told to load "pasillo2".
 * Once the flag is set, all four handlers do nothing, so the lights freeze. Start must have run
 * first, because the handlers use gc and the check uses tr.
 */
using UnityEngine;
using System.Collections;

public class ControlPuzleCajon : MonoBehaviour {


	private GameController gc;
	private Transition tr;

	public tk2dSprite luz1;
	public tk2dSprite luz2;
	public tk2dSprite luz3;
	public tk2dSprite luz4;

	public int l1;
	public int l2;
	public int l3;
	public int l4;


	void Start(){

		if (gc == null) {
			gc = GameObject.Find ("GameController").GetComponent<GameController> ();
		}
		
		if (tr == null){
			
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
	}


	void Luz1(){

		if (gc.PuzleCajon == false) {
			// The modulo wraps the counter, so a press at 3 returns it to 0 and shows the blue
			// sprite again.
			l1 = (l1 + 1) % 4;
			ControlLuz1 ();
			StartCoroutine (CheckPuzle ());
				
		}

	}

	void Luz2(){

		if (gc.PuzleCajon == false) {
			l2 = (l2 + 1) % 4;
			ControlLuz2 ();
			StartCoroutine (CheckPuzle ());
		}
		
	}

	void Luz3(){
		
		if (gc.PuzleCajon == false) {
			l3 = (l3 + 1) % 4;
			ControlLuz3 ();
			StartCoroutine (CheckPuzle ());
			
		}
		
	}

	void Luz4(){
		
		if (gc.PuzleCajon == false) {
			l4 = (l4 + 1) % 4;
			ControlLuz4 ();
			StartCoroutine (CheckPuzle ());
		}
		
	}



	/// <summary>
	/// Maps the counter to a sprite name; a value outside 0–3, such as one typed in the Inspector,
	/// leaves the sprite as it was.
	/// </summary>
	void ControlLuz1(){
		
		if (l1 == 0) {
			luz1.SetSprite ("luz_azul");
		} else if (l1 == 1) {
			luz1.SetSprite ("luz_amarilla");
		} else if (l1 == 2) {
			luz1.SetSprite ("luz_roja 1");
		} else if (l1 == 3) {
			luz1.SetSprite ("luz_verde");
		} 
		
	}


	void ControlLuz2(){
		
		if (l2 == 0) {
			luz2.SetSprite ("luz_azul");
		} else if (l2 == 1) {
			luz2.SetSprite ("luz_amarilla");
		} else if (l2 == 2) {
			luz2.SetSprite ("luz_roja 1");
		} else if (l2 == 3) {
			luz2.SetSprite ("luz_verde");
		} 
		
	}

	void ControlLuz3(){
		
		if (l3 == 0) {
			luz3.SetSprite ("luz_azul");
		} else if (l3 == 1) {
			luz3.SetSprite ("luz_amarilla");
		} else if (l3 == 2) {
			luz3.SetSprite ("luz_roja 1");
		} else if (l3 == 3) {
			luz3.SetSprite ("luz_verde");
		} 
		
	}


	void ControlLuz4(){
		
		if (l4 == 0) {
			luz4.SetSprite ("luz_azul");
		} else if (l4 == 1) {
			luz4.SetSprite ("luz_amarilla");
		} else if (l4 == 2) {
			luz4.SetSprite ("luz_roja 1");
		} else if (l4 == 3) {
			luz4.SetSprite ("luz_verde");
		} 
		
	}



	private IEnumerator CheckPuzle(){
		
		// Only this exact combination solves the puzzle; any other state ends the coroutine at
		// once with nothing changed.
		if (l1 == 1 && l2 == 2 && l3 == 0 && l4 == 3) {

			gc.PuzleCajon = true;
			gc.SaveGameStatus ();
			// The flag is saved before the wait. Setting fadedNow afterwards makes Transition fade
			// to black and load sceneToChange.
			yield return new WaitForSeconds(1f);
			tr.sceneToChange = "pasillo2";
			tr.fadedNow = true;
		}else{
			yield break;
			
		}
		
	}
	
	
	
	
}
