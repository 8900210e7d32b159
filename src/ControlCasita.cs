/*
 * Runs a window puzzle with six shutters. Each shutter's ControlHoja method toggles it between a
 * closed sprite and an open sprite at fixed positions. Each toggle plays the bracelet's sound and
 * then runs CheckSolution. Only the first three shutters closed and the last three open counts as
 * solved, and that sets and saves PuzleCasita. Until then Alphas keeps the little house's door and
 * the bracelet hidden; once solved it shows them and redraws the shutters in the solved pattern.
 */
using UnityEngine;

public class ControlCasita : MonoBehaviour {

	GameController gc;

	/// <summary>
	/// True means the matching shutter shows the closed sprite; the flags are false unless set in
	/// the scene.
	/// </summary>
	public bool h1;
	public bool h2;
	public bool h3;
	public bool h4;
	public bool h5;
	public bool h6;

	public tk2dSprite hoja1;
	public tk2dSprite hoja2;
	public tk2dSprite hoja3;
	public tk2dSprite hoja4;
	public tk2dSprite hoja5;
	public tk2dSprite hoja6;

	public tk2dSprite puertaCasita;
	public tk2dSprite pulsera;

	// Use this for initialization
	void Start () {
		if (gc == null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}

		Alphas();
	}
	//HOJA ARRIBA IZQUIERDA
	void ControlHoja1(){

		// Ignored once the puzzle is solved, so the solved pattern cannot be changed again.
		if (!gc.PuzleCasita) {
			pulsera.GetComponent<AudioSource>().Play();
			// The flag is flipped before drawing: a first press from false shows the closed sprite
			// at x -712.6, and a second press returns the open sprite at x -847.
			h1 = !h1;
			if (h1) {
				hoja1.SetSprite ("hoja_ventana_cerrada");
				hoja1.transform.position = new Vector3 (-712.6f, 310, 0);
			} else {
				hoja1.SetSprite ("hoja_ventana_abierta");
				hoja1.transform.position = new Vector3 (-847,310,0);
			}
			CheckSolution();
		}
	}
	//HOJA ARRIBA CENTRO IZQUIERDA
	void ControlHoja2(){
		
		if (!gc.PuzleCasita) {
			pulsera.GetComponent<AudioSource>().Play();
			h2 = !h2;
			if (h2) {
				hoja2.SetSprite ("hoja_ventana_cerrada");
				hoja2.transform.position = new Vector3 (-560,310,0);
			} else {
				hoja2.SetSprite ("hoja_ventana_abierta");
				hoja2.transform.position = new Vector3 (-430,310,0);
			}
			CheckSolution();
		}
	}
	//HOJA ARRIBA CENTRO DERECHA
	void ControlHoja3(){
		
		if (!gc.PuzleCasita) {
			pulsera.GetComponent<AudioSource>().Play();
			h3 = !h3;
			if (h3) {
				hoja3.SetSprite ("hoja_ventana_cerrada");
				hoja3.transform.position = new Vector3 (-91.95f,310,0);
			} else {
				hoja3.SetSprite ("hoja_ventana_abierta");
				hoja3.transform.position = new Vector3 (-225.85f,310,0);
			}
			CheckSolution();
		}
	}
	//HOJA ARRIBA DERECHA IZQUIERDA
	void ControlHoja4(){
		
		if (!gc.PuzleCasita) {
			pulsera.GetComponent<AudioSource>().Play();
			h4 = !h4;
			if (h4) {
				hoja4.SetSprite ("hoja_ventana_cerrada");
				hoja4.transform.position = new Vector3 (61.15f,310,0);
			} else {
				hoja4.SetSprite ("hoja_ventana_abierta");
				hoja4.transform.position = new Vector3 (191.15f,310,0);
			}
			CheckSolution();
		}
	}
	//HOJA ARRIBA DERECHA
	void ControlHoja5(){
		
		if (!gc.PuzleCasita) {
			pulsera.GetComponent<AudioSource>().Play();
			h5 = !h5;
			if (h5) {
				hoja5.SetSprite ("hoja_ventana_cerrada");
				hoja5.transform.position = new Vector3 (532.25f,310,0);
			} else {
				hoja5.SetSprite ("hoja_ventana_abierta");
				hoja5.transform.position = new Vector3 (399.65f,310,0);
			}
			CheckSolution();
		}
	}
	//HOJA DERECHA
	void ControlHoja6(){
		if (!gc.PuzleCasita) {
			pulsera.GetComponent<AudioSource>().Play();
			h6 = !h6;
			if (h6) {
				hoja6.SetSprite ("hoja_ventana_cerrada");
				hoja6.transform.position = new Vector3 (685.44f,310,0);
			} else {
				hoja6.SetSprite ("hoja_ventana_abierta");
				hoja6.transform.position = new Vector3 (816.65f,310,0);
			}
			CheckSolution();
		}
	}
	//CHECK SOLUCIÓN
	void CheckSolution(){
		// Starting from all false, pressing shutters 1, 2 and 3 gives true, true, true, false,
		// false, false, which matches.
		if (h1 && h2 && h3 && !h4 && !h5 && !h6) {
			gc.PuzleCasita = true;
			gc.SaveGameStatus();
			Alphas();	
		}
	}

	void Alphas(){
		
		if (!gc.PuzleCasita) {
			puertaCasita.color = Color.clear;
			pulsera.color = Color.clear;
		}else{
			puertaCasita.color = Color.white;
			pulsera.color = Color.white;

			// Only the first three shutters are moved to their closed positions; the last three
			// get the open sprite but keep their current positions.
			hoja1.SetSprite ("hoja_ventana_cerrada");
			hoja1.transform.position = new Vector3 (-712.6f, 310, 0);
			hoja2.SetSprite ("hoja_ventana_cerrada");
			hoja2.transform.position = new Vector3 (-560,310,0);
			hoja3.SetSprite ("hoja_ventana_cerrada");
			hoja3.transform.position = new Vector3 (-91.95f,310,0);
			hoja4.SetSprite ("hoja_ventana_abierta");
			hoja5.SetSprite ("hoja_ventana_abierta");
			hoja6.SetSprite ("hoja_ventana_abierta");
		}
	}
}
