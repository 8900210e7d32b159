/*
 * Runs a four-digit keypad. Each press of a numbered button fills the next of four display boxes
 * and records its digit. After the fourth digit, a coroutine compares the code with 2-5-1-1. A
 * correct code sets and saves the game controller's PanelPrivada flag, lights the green lamp and
 * fades to the habprivada scene after one second. A wrong code lights the red lamp, blocks input
 * for a second and clears the boxes.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class ControlPanelprivada : MonoBehaviour {
	private GameController gc;
	private InventoryController iv;
	private TextController hintcontroller;
	public tk2dSprite luzroja;
	public tk2dSprite luzverde;
	
	public tk2dSprite box1;//2
	public tk2dSprite box2;//5
	public tk2dSprite box3;//1
	public tk2dSprite box4;//1
	
	public int needBox=0;
	public int b1=0;
	public int b2=0;
	public int b3=0;
	public int b4=0;
	public bool puedo;
	Transition tr;
	
	void Start(){
		iv=InventoryController._instance;
		if (gc==null) {
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(hintcontroller==null){ hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>(); }
		if(tr==null){ tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>(); }
		Alphas();
	}
	
	
	/// <summary>
	/// The pressed button's name is both the digit and the sprite suffix, so names must parse as
	/// integers. For example, a button named 5 shows sprite n5 and stores 5.
	/// </summary>
	void ControlPanel(tk2dUIItem source){
		if(!puedo && !gc.PanelPrivada){
			if(needBox==0){
				box1.color=Color.white;
				box1.SetSprite("n"+source.name);
				b1=int.Parse(source.name);
			}else if(needBox==1){
				box2.color=Color.white;
				box2.SetSprite("n"+source.name);
				b2=int.Parse(source.name);
			}else if(needBox==2){
				box3.color=Color.white;
				box3.SetSprite("n"+source.name);
				b3=int.Parse(source.name);
			}else if(needBox==3){
				box4.color=Color.white;
				box4.SetSprite("n"+source.name);
				b4=int.Parse(source.name);
			}
			needBox++;
			
			StartCoroutine(CheckSolution());
		}
	}
	/// <summary>
	/// This coroutine runs synchronously up to its first yield. So puedo is already true before any
	/// further press can arrive during the one-second red-light wait.
	/// </summary>
	IEnumerator CheckSolution(){
		if(needBox>=4){
			if((b1==2)&&(b2==5)&&(b3==1)&&(b4==1)){
				gc.PanelPrivada=true;
				gc.SaveGameStatus();
				luzverde.color=Color.white;
				yield return new WaitForSeconds(1f);
				GetComponent<AudioSource>().Play();
				tr.sceneToChange="habprivada";
				tr.fadedNow=true;
			}else{
				puedo=true;
				luzroja.color=Color.white;
				
				yield return new WaitForSeconds(1f);
				needBox=0;
				box1.color=Color.clear;
				box2.color=Color.clear;
				box3.color=Color.clear;
				box4.color=Color.clear;
				puedo=false;
				luzroja.color=Color.clear;
			}
		}
	}
	
	/// <summary>
	/// Restores the panel from the saved flag on entry: it shows the solved code and green lamp, or
	/// four empty boxes.
	/// </summary>
	void Alphas(){
		if(gc.PanelPrivada){
			box1.SetSprite("n2");
			box2.SetSprite("n5");
			box3.SetSprite("n1");
			box4.SetSprite("n1");
			luzverde.color=Color.white;
			box1.color=Color.white;
			box2.color=Color.white;
			box3.color=Color.white;
			box4.color=Color.white;
		}else{
			box1.color=Color.clear;
			box2.color=Color.clear;
			box3.color=Color.clear;
			box4.color=Color.clear;
		}
	}
}
