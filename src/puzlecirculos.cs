/*
 * Runs a rotating-rings puzzle. Each of three buttons turns its ring by 90 degrees, carrying along
 * the pieces at its radius. When the turn ends, MoveNow checks every circle marker for its colour
 * flag. When all markers pass, PuzleCirculos is saved, the covering door hides and the hammer can
 * be picked up once. canMove acts as a lock from the start of a turn to its completion callback,
 * so only one ring turns at a time.
 */
using UnityEngine;
using DG.Tweening;

public class puzlecirculos : MonoBehaviour
{
	public GameObject rail1;
	public GameObject rail2;
	public GameObject rail3;
	
	public GameObject boton1;
	public GameObject boton2;
	public GameObject boton3;
	private GameObject[] pieces = new GameObject[]{};
	public float speedRotation = 1.2f;
	public GameObject[] cols = new GameObject[]{};
	bool canMove;
	private GameController gc;
	public GameObject p1;
	public GameObject p2;
	public GameObject p3;
	public GameObject p4;
	public GameObject p5;
	public GameObject p6;
	public GameObject p7;
	public GameObject p8;
	public bool azul;
	public bool rojo;
	public bool verde;
	public bool amarillo;
	Transition transition;
	public tk2dSprite martillo;
	public tk2dSprite puerta;
private	InventoryController iv;

	void Start(){
		if (transition == null) {
			transition = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
		if(gc==null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}	
		// Pieces and circle markers are gathered once by tag here, so objects tagged later are not
		// seen.
		pieces = GameObject.FindGameObjectsWithTag("pieces");
		cols = GameObject.FindGameObjectsWithTag("circulos");
		iv=InventoryController._instance;
		Alphas();
	}
	
	void Rail1Control(){
		if(!canMove && !gc.PuzleCirculos){
			GetComponent<AudioSource>().Play();
			canMove = true;
			foreach (GameObject p in pieces) {
				float d = Vector3.Distance(boton1.transform.position, p.transform.position);
				// A piece belongs to this ring when its distance from the button is strictly
				// between 300 and 307 units. It is reparented so the tween rotates it with the
				// ring, and it stays a child until another ring claims it.
				if (d > 300 && d < 307) {
					p.transform.parent = rail1.transform;
				}
			}

			boton1.GetComponent<tk2dSprite>().color = Color.white;
			// Rings 1 and 3 turn by -90 degrees and ring 2 by +90, each from its current Euler z.
			float z = rail1.transform.rotation.eulerAngles.z - 90;
			rail1.transform.DORotate(new Vector3(0f,0f,z), speedRotation).SetEase(Ease.Linear).OnComplete(MoveNow);
		}
	}
	
	void Rail2Control(){
		if(!canMove && !gc.PuzleCirculos){
			GetComponent<AudioSource>().Play();
			canMove = true;
			foreach (GameObject p in pieces) {
				float d = Vector3.Distance(boton2.transform.position, p.transform.position);
				if (d > 300 && d < 307) {
					p.transform.parent = rail2.transform;
				}
			}

			boton2.GetComponent<tk2dSprite>().color = Color.white;
			float z = rail2.transform.rotation.eulerAngles.z + 90;
			rail2.transform.DORotate(new Vector3(0f,0f,z), speedRotation).SetEase(Ease.Linear).OnComplete(MoveNow);
		}
	}
	
	void Rail3Control(){
		if(!canMove && !gc.PuzleCirculos){
			GetComponent<AudioSource>().Play();
			canMove = true;
			foreach (GameObject p in pieces) {
				float d = Vector3.Distance(boton3.transform.position, p.transform.position);
				if (d > 300 && d < 307) {
					p.transform.parent = rail3.transform;
				}
			}
			boton3.GetComponent<tk2dSprite>().color = Color.white;
			float z = rail3.transform.rotation.eulerAngles.z - 90;
			rail3.transform.DORotate(new Vector3(0f,0f,z), speedRotation).SetEase(Ease.Linear).OnComplete(MoveNow);
		}
	}
	
	void MoveNow(){

		canMove = false;
		boton1.GetComponent<tk2dSprite>().color =Color.clear;
		boton2.GetComponent<tk2dSprite>().color = Color.clear;
		boton3.GetComponent<tk2dSprite>().color = Color.clear;
		// A marker in a colour pair that lacks its flag on Azultest ends the check with the puzzle
		// unsolved. Markers with other names are not checked.
		foreach( GameObject c in cols){
			if(c.name=="Azul1" || c.name=="Azul2"){
				if(!c.GetComponent<Azultest>().azul){
					return;
				}
			}
			if(c.name=="lila1" || c.name=="lila2"){
				if(!c.GetComponent<Azultest>().lila){
					return;
				}
			}
			if(c.name=="amarillo1" || c.name=="amarillo2"){
				if(!c.GetComponent<Azultest>().amarillo){
					return;
				}
			}
			if(c.name=="verde1" || c.name=="verde2"){
				if(!c.GetComponent<Azultest>().verde){
					return;
				}
			}
		}
		gc.PuzleCirculos = true;
		Alphas();
		gc.SaveGameStatus();
	}
	
	void CogerMartillo(){
		if(!gc.Martillo && gc.PuzleCirculos){
			iv.AddItems(martillo.gameObject);
			martillo.GetComponent<AudioSource>().Play();
			gc.Martillo=true;
			gc.SaveGameStatus();
			Alphas();
		}
	}
	void Alphas(){
		if(gc.PuzleCirculos){
			puerta.color=Color.clear;
			// Once the puzzle is solved, the hammer shows only until it is collected.
			if(!gc.Martillo){
				martillo.color=Color.white;
			}else{
				martillo.color=Color.clear;
			}
		}else{
			martillo.color=Color.clear;
			puerta.color=Color.white;
		}
	}
}
