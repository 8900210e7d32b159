/*
 * Runs a four-digit keypad. Each tap on a tk2dUIItem named with a digit fills the next box. After
 * the fourth digit, CheckSolution either opens the panel or clears the entry. needBox is the index
 * of the next box to fill. puedo blocks input while the wrong-code feedback plays.
 */
using UnityEngine;
using System.Collections;

public class ControlPanelAula : MonoBehaviour {

	GameController gc;
	private InventoryController iv;
	TextController hintcontroller;

	public tk2dSprite luzroja;
	public tk2dSprite luzverde;

	public tk2dSprite box1;
	public tk2dSprite box2;
	public tk2dSprite box3;
	public tk2dSprite box4;

	public int needBox;
	public int b1;
	public int b2;
	public int b3;
	public int b4;
	public bool puedo;

	Transition tr;

	// Use this for initialization
	void Start () {
		
		iv = InventoryController._instance;
		
		
		if(gc==null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		
		if(hintcontroller==null){
			hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}

		if(tr==null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
		Alphas ();
	}

	void ControlPanel(tk2dUIItem source)
	{
		if (!puedo && !gc.PanelAula) {
			if (needBox == 0) {
				box1.color = Color.white;
				// The button's name must parse as an int and match a "numero_" sprite. For a
				// source named "4", the box shows "numero_4" and b1 becomes 4.
				box1.SetSprite ("numero_" + source.name);
				b1 = int.Parse (source.name);

			} else 
			if (needBox == 1) {
				box2.color = Color.white;
				box2.SetSprite ("numero_" + source.name);
				b2 = int.Parse (source.name);
			} else 
			if (needBox == 2) {
				box3.color = Color.white;
				box3.SetSprite ("numero_" + source.name);
				b3 = int.Parse (source.name);
			} else 
			if (needBox == 3) {
				box4.color = Color.white;
				box4.SetSprite ("numero_" + source.name);
				b4 = int.Parse (source.name);
			}
			needBox ++;
			// Starts after every digit, but does anything only once needBox reaches 4.
			StartCoroutine (CheckSolution ());
		}
	}
	IEnumerator CheckSolution()
	{
		if (needBox >= 4) {
		
			// The accepted order is 4, 6, 7, 0. The flag is saved before the one-second pause,
			// then a sound plays and the fader returns to "aula".
			if(b1==4 && b2 == 6 && b3 == 7 && b4 == 0) 
			{
				
				gc.PanelAula=true;
				gc.SaveGameStatus();
				luzverde.color=Color.white;
				yield return new WaitForSeconds(1.0f);
				GetComponent<AudioSource>().Play();
				tr.sceneToChange = "aula";
				tr.fadedNow = true;

			}
			else
			{
				// On a wrong code, puedo blocks ControlPanel for one second while the red light
				// shows. Then the boxes and needBox reset for a new try.
				puedo = true;
				luzroja.color=Color.white;
				yield return new WaitForSeconds(1.0f);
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
	void Alphas()
	{
		// Once the panel is solved, the boxes are redrawn with the accepted digits and the green
		// light. These come from fixed sprite names, not from b1 to b4.
		if(gc.PanelAula)
		{
			box1.SetSprite ("numero_4");
			box2.SetSprite ("numero_6");
			box3.SetSprite ("numero_7");
			box4.SetSprite ("numero_0");
			luzverde.color = Color.white;
			box1.color = Color.white;
			box2.color = Color.white;
			box3.color = Color.white;
			box4.color = Color.white;
		}
		else
		{
			box1.color = Color.clear;
			box2.color = Color.clear;
			box3.color = Color.clear;
			box4.color = Color.clear;
		}
	}
}
