/*
 * Runs a nine-digit code puzzle that unlocks a drawer holding a key. ControlPuzle takes each
 * press, parses the pressed item's name as the digit, stores it in the next box, and BoxManagers
 * shows it in the matching display. After nine digits, puedo blocks input and CheckSolution
 * compares the entry with 5, 3, 9, 0, 1, 2, 5, 5, 4. A match sets and saves Puzletelf and reveals
 * the drawer after one second. A miss waits a second, resets every box and the counter, and hides
 * the displays.
 */
using UnityEngine;
using System.Collections;

public class Controltelf : MonoBehaviour {
	private GameController gc;
	private InventoryController iv;
	private TextController hintcontroller;
	private Transition tr;
	public tk2dSprite llave;
	public tk2dSprite cajon;

	public int box1;
	public int box2;
	public int box3;
	public int box4;
	public int box5;
	public int box6;
	public int box7;
	public int box8;
	public int box9;

	public tk2dSprite b1;
	public tk2dSprite b2;
	public tk2dSprite b3;
	public tk2dSprite b4;
	public tk2dSprite b5;
	public tk2dSprite b6;
	public tk2dSprite b7;
	public tk2dSprite b8;
	public tk2dSprite b9;

	/// <summary>
	/// needbox counts the digits entered so far, from 0 to 9; puedo is true while a full entry is
	/// being checked, and it blocks presses.
	/// </summary>
	public int needbox = 0;
	public bool puedo = false;

	// Use this for initialization
	void Start () {
		iv = InventoryController._instance;
		if (gc == null) {
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		
		if (hintcontroller == null) {
			hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
		if (tr == null) {
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}

		Alphas();
		ClearBoxes();

	}

	void Cogerllave(){

		if (gc.Puzletelf && !gc.Llaveprivada) {
			iv.AddItems(llave.gameObject);
			llave.GetComponent<AudioSource>().Play();
			gc.Llaveprivada = true;
			gc.SaveGameStatus ();
			Alphas();
		}

	}

	void Alphas(){

		if (gc.Puzletelf) {
			cajon.color = Color.white;
			// After solving, the displays show the code itself, and ClearBoxes, which Start calls
			// after Alphas, keeps them visible.
			b1.SetSprite("5");
			b2.SetSprite("3");
			b3.SetSprite("9");
			b4.SetSprite("0");
			b5.SetSprite("1");
			b6.SetSprite("2");
			b7.SetSprite("5");
			b8.SetSprite("5");
			b9.SetSprite("4");
			if (gc.Llaveprivada) {
				llave.color = Color.clear;
			}else{
				llave.color = Color.white;
			}
		}else{
			cajon.color = Color.clear;
			llave.color = Color.clear;
		}
	}

	void ControlPuzle(tk2dUIItem source){
		if (!puedo && !gc.Puzletelf) {
			source.GetComponent<AudioSource>().Play();
			switch (needbox) {
			case 0:
				// int.Parse throws unless the pressed item's name is a number; the same name is
				// passed to BoxManagers as the sprite name.
				box1 = int.Parse (source.name);
				break;
			case 1:
				box2 = int.Parse (source.name);
				break;
			case 2:
				box3 = int.Parse (source.name);
				break;
			case 3:
				box4 = int.Parse (source.name);
				break;
			case 4:
				box5 = int.Parse (source.name);
				break;
			case 5:
				box6 = int.Parse (source.name);
				break;
			case 6:
				box7 = int.Parse (source.name);
				break;
			case 7:
				box8 = int.Parse (source.name);
				break;
			case 8:
				box9 = int.Parse (source.name);
				break;
			}
			// Incremented before BoxManagers runs, so the first digit arrives there with needbox 1
			// and lands in b1.
			needbox++;
			BoxManagers(source.name);

			if (needbox == 9) {
				puedo = true;
				StartCoroutine("CheckSolution");
			}

		}

	}

	IEnumerator CheckSolution(){
		// Pressing 5, 3, 9, 0, 1, 2, 5, 5, 4 fills box1 to box9 in that order and matches.
		if (box1 == 5 && box2 == 3 && box3 == 9 && box4 == 0 && box5 == 1 && box6 == 2 && box7 == 5 && box8 == 5 && box9 == 4) {
			gc.Puzletelf = true;
			gc.SaveGameStatus();
			yield return new WaitForSeconds (1);
			cajon.GetComponent<AudioSource>().Play();
			Alphas ();
			puedo = false;
		} else {
			// On a miss the wrong digits stay visible for one second before the reset.
			yield return new WaitForSeconds (1);
			box1 = 0;
			box2 = 0;
			box3 = 0;
			box4 = 0;
			box5 = 0;
			box6 = 0;
			box7 = 0;
			box8 = 0;
			box9 = 0;
			needbox = 0;
			puedo = false;
			ClearBoxes ();
		}
	}

	void BoxManagers(string text){

		switch (needbox) {
		case 1:
			b1.SetSprite(text);
			b1.color = Color.white;
			break;
		case 2:
			b2.SetSprite(text);
			b2.color = Color.white;
			break;
		case 3:
			b3.SetSprite(text);
			b3.color = Color.white;
			break;
		case 4:
			b4.SetSprite(text);
			b4.color = Color.white;
			break;
		case 5:
			b5.SetSprite(text);
			b5.color = Color.white;
			break;
		case 6:
			b6.SetSprite(text);
			b6.color = Color.white;
			break;
		case 7:
			b7.SetSprite(text);
			b7.color = Color.white;
			break;
		case 8:
			b8.SetSprite(text);
			b8.color = Color.white;
			break;
		case 9:
			b9.SetSprite(text);
			b9.color = Color.white;
			break;
		}

	}

	/// <summary>
	/// When solved, all nine displays are shown; otherwise they stay hidden until digits are
	/// entered.
	/// </summary>
	void ClearBoxes(){
		if (!gc.Puzletelf) {
			b1.color = Color.clear;
			b2.color = Color.clear;
			b3.color = Color.clear;
			b4.color = Color.clear;
			b5.color = Color.clear;
			b6.color = Color.clear;
			b7.color = Color.clear;
			b8.color = Color.clear;
			b9.color = Color.clear;
		} else {
			b1.color = Color.white;
			b2.color = Color.white;
			b3.color = Color.white;
			b4.color = Color.white;
			b5.color = Color.white;
			b6.color = Color.white;
			b7.color = Color.white;
			b8.color = Color.white;
			b9.color = Color.white;
		}
	}
}
