/*
 * Shows a hint text. Until Desbloquear sets pistasAbiertas, the text mesh shows the localized
 * "pistaoculta" term. Afterwards it shows the term whose key is the number in pistas; for example,
 * pistas = 2 looks up term "2".
 */
using UnityEngine;
using I2.Loc;

public class PistasController : MonoBehaviour {


	private GameController gc;

	public bool pistasAbiertas = false;

	public int pistas;
	
	public tk2dTextMesh textos;


	void Start(){

		if (gc == null) {
			gc = GameObject.Find ("GameController").GetComponent<GameController> ();
		}

		MostrarPista ();
	}


	void MostrarPista(){
		
		if (pistasAbiertas == false) {
			textos.text = LocalizationManager.GetTermTranslation("pistaoculta");
		} else {
			textos.text = LocalizationManager.GetTermTranslation(pistas.ToString());
		}
		
		
	}

	void QuePistaMostrar(){

	}

	void Desbloquear(){
		pistasAbiertas = true;
		QuePistaMostrar ();
		MostrarPista ();
	}



}
