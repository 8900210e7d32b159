/*
 * Runs the dining-room door combination. Five wheels each hold a value from 0 to 4, up and down
 * buttons step one wheel with wrap-around, and each wheel's sprite follows its value through the
 * ControlBox methods. After every press, a coroutine checks for the combination 2-0-4-3-1. On a
 * match, PuzlePuertaComedor is set and saved, blocking further input; after one second a sound
 * plays and the scene fades back to hall2.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Controlpuzlepuerta : MonoBehaviour {
	private GameController gc;
	private InventoryController iv;
	private TextController hintcontroller;
	Transition tr;
	
	public tk2dSprite box1;//b 2
	public tk2dSprite box2;//b 0
	public tk2dSprite box3;//b 4
	public tk2dSprite box4;//b 3
	public tk2dSprite box5;//b 1
	
	public int b1=0;
	public int b2=0;
	public int b3=0;
	public int b4=0;
	public int b5=0;
	
	void Start(){
		iv=InventoryController._instance;
		if (gc==null) {
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(hintcontroller==null){ hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>(); }
		if(tr==null){ tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>(); }
	}
	/// <summary>
	/// The button name picks the wheel and direction. Names are distinct, so at most one branch
	/// acts, and any other name only triggers the check.
	/// </summary>
	void ControPuzle(tk2dUIItem source){
		if(!gc.PuzlePuertaComedor){
			if(source.name=="Subir1"){
				// Up wraps 4 to 0 and down wraps 0 to 4, so a wheel at 4 pressed up shows value 0
				// again.
				if(b1 != 4){
					b1 = b1 +1;
				}else{
					b1 = 0;
				}
				ControlBox1();
			}
			if(source.name=="Bajar1"){
				if(b1 != 0){
					b1 = b1 -1;
				}else{
					b1 = 4;
				}
				ControlBox1();
			}
			
			if(source.name=="Subir2"){
				if(b2 != 4){
					b2 = b2 +1;
				}else{
					b2 = 0;
				}
				ControlBox2();
			}
			if(source.name=="Bajar2"){
				if(b2 != 0){
					b2 = b2 -1;
				}else{
					b2 = 4;
				}
				ControlBox2();
			}
			
			if(source.name=="Subir3"){
				if(b3 != 4){
					b3 = b3 +1;
				}else{
					b3 = 0;
				}
				ControlBox3();
			}
			if(source.name=="Bajar3"){
				if(b3 != 0){
					b3 = b3 -1;
				}else{
					b3 = 4;
				}
				ControlBox3();
			}
			
			if(source.name=="Subir4"){
				if(b4 != 4){
					b4 = b4 +1;
				}else{
					b4 = 0;
				}
				ControlBox4();
			}
			if(source.name=="Bajar4"){
				if(b4 != 0){
					b4 = b4 -1;
				}else{
					b4 = 4;
				}
				ControlBox4();
			}
			
			if(source.name=="Subir5"){
				if(b5 != 4){
					b5 = b5 +1;
				}else{
					b5 = 0;
				}
				ControlBox5();
			}
			if(source.name=="Bajar5"){
				if(b5 != 0){
					b5 = b5 -1;
				}else{
					b5 = 4;
				}
				ControlBox5();
			}
			
			
			StartCoroutine(CheckSolution());
		}
	}
	/// <summary>
	/// Value 0 shows sprite 3, 1 shows F, 2 shows 7, 3 shows M and 4 shows 9. The same table
	/// repeats for all five boxes, so the solution displays as 7, 3, 9, M, F.
	/// </summary>
	void ControlBox1(){
		if(b1==0){
			
			box1.SetSprite("3");
		}else if(b1==1){
			
			box1.SetSprite("F");
		}else if(b1==2){
			
			box1.SetSprite("7");
		}else if(b1==3){
			
			box1.SetSprite("M");
		}else if(b1==4){
			
			box1.SetSprite("9");
		}
	}
	void ControlBox2(){
		if(b2==0){
			
			box2.SetSprite("3");
		}else if(b2==1){
			
			box2.SetSprite("F");
		}else if(b2==2){
			
			box2.SetSprite("7");
		}else if(b2==3){
			
			box2.SetSprite("M");
		}else if(b2==4){
			
			box2.SetSprite("9");
		}
	}
	void ControlBox3(){
		if(b3==0){
			
			box3.SetSprite("3");
		}else if(b3==1){
			
			box3.SetSprite("F");
		}else if(b3==2){
			
			box3.SetSprite("7");
		}else if(b3==3){
			
			box3.SetSprite("M");
		}else if(b3==4){
			
			box3.SetSprite("9");
		}
	}
	void ControlBox4(){
		if(b4==0){
			
			box4.SetSprite("3");
		}else if(b4==1){
			
			box4.SetSprite("F");
		}else if(b4==2){
			
			box4.SetSprite("7");
		}else if(b4==3){
			
			box4.SetSprite("M");
		}else if(b4==4){
			
			box4.SetSprite("9");
		}
	}
	void ControlBox5(){
		if(b5==0){
			
			box5.SetSprite("3");
		}else if(b5==1){
			
			box5.SetSprite("F");
		}else if(b5==2){
			
			box5.SetSprite("7");
		}else if(b5==3){
			
			box5.SetSprite("M");
		}else if(b5==4){
			
			box5.SetSprite("9");
		}
	}
	
	IEnumerator CheckSolution(){
		// The flag is saved before the one-second wait, so presses during the wait are already
		// ignored by ControPuzle.
		if((b1==2)&&(b2==0)&&(b3==4)&&(b4==3)&&(b5==1)){
			gc.PuzlePuertaComedor=true;
			gc.SaveGameStatus();
			yield return new WaitForSeconds(1f);
			GetComponent<AudioSource>().Play();
			tr.sceneToChange="hall2";
			tr.fadedNow=true;
		}
	}
}
