/*
 * Drives the corridor scene. While the saved fantasma flag is false, a ghost animation loops and
 * both doors ignore clicks; once GhostOur clears the ghost, the doors become usable. The hab2 door
 * opens on a first click and leads to its scene on the next. The hab1 door needs the selected,
 * highlighted inventory item to be the hab1 key, which is consumed and the flag saved. Alphas
 * shows an open door by making its sprite white and hides it with clear.
 */
using UnityEngine;
using DG.Tweening;

public class ControlPasillo : MonoBehaviour {
	private GameController gc;
	private InventoryController iv;
	tk2dSprite puerta;
	public tk2dSprite puertahab1;
	private TextController hintcontroller;
	public tk2dSprite fantasmasprite;
	public Transform fondoSup;
	public Transform fondoinf;
	public AudioClip[] audios = new AudioClip[]{};
	Transition tr;
	void Start(){
		puerta=GetComponent<tk2dSprite>();	
		
		if (gc==null) {
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		iv=InventoryController._instance;
		if (gc==null) {
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		if(hintcontroller==null){ hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>(); }
		if(tr==null){ tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>(); }
		Alphas();		
		// Ghost runs once now and then every half second after one second. Each call restarts the
		// black bars' tweens to plus and minus 654 and replays the ghost animation, but does
		// nothing once fantasma is true.
		InvokeRepeating ("Ghost", 1, 0.5f);
		Ghost();
	}
	void AbrirPuerta(){
		if(gc.fantasma){
			if(!gc.Puertahab2){
				GetComponent<AudioSource>().Play();
				gc.Puertahab2=true;
				Alphas();
				gc.SaveGameStatus();
			}else{
				tr.sceneToChange="hab2";
				tr.fadedNow=true;
			}
		}
	}
	public void Ghost(){
		if (gc.fantasma==false) {
			fondoinf.DOMoveY(-654f, 1,false);
			fondoSup.DOMoveY(654f, 1, false);
			var dot = fantasmasprite.GetComponent<DOTweenAnimation>();
			dot.DOPlay();
		}
	}
	/// <summary>
	/// Sends the ghost away for good: the flag is set and saved, and fading the ghost out shows the
	/// second guide when the fade completes.
	/// </summary>
	public void GhostOur(){
		gc.fantasma=true;
		gc.SaveGameStatus();
		fantasmasprite.DOColor(Color.clear, 1).OnComplete(Exitgost);
	}
	public void QuitarNegros(){
		fondoinf.DOMoveY(-1110f, 1,false);
		fondoSup.DOMoveY(1110f, 1, false);
	}
	void Exitgost(){
		GuiaController.ShowGuide(I2.Loc.LocalizationManager.GetTermTranslation("Guide2",false));
	}
	void AbrirPuerta2(){
		if(gc.fantasma){
			// Indexes items with CurrentSelected, so the selection must point at an existing item
			// whenever this runs.
			if((iv.items[iv.CurrentSelected].name=="Llave_Hab.1_inventario") && iv.activateHighLight && !gc.PuertaHab1){
				iv.itemsEncontrados--;
				iv.items.RemoveAt(iv.CurrentSelected);
				// Selection moves to the new item count. With three items found and index 1
				// chosen, the count drops to 2 and CurrentSelected becomes 2.
				iv.CurrentSelected = iv.itemsEncontrados;
				iv.activateHighLight = false;
				iv.Resplandor.enabled = false;
				gc.PuertaHab1=true;
				gc.SaveGameStatus();
				puertahab1.GetComponent<AudioSource>().clip = audios[0];
				puertahab1.GetComponent<AudioSource>().Play();
				iv.SaveInventory();
				Alphas();
			}else if((iv.items[iv.CurrentSelected].name!="Llave_Hab.1_inventario") && iv.activateHighLight && !gc.PuertaHab1){
				GuiaController.ShowRamonHint();
			}else if(gc.PuertaHab1){
				
				tr.sceneToChange="hab1";
				tr.fadedNow=true;
			}else{
				puertahab1.GetComponent<AudioSource>().clip = audios[1];
				puertahab1.GetComponent<AudioSource>().Play();
				hintcontroller.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("puertapasillos",false));
			}
		}
	}
	void Alphas(){
		if(gc.Puertahab2){
			puerta.color=Color.white;
		}else{
			puerta.color=Color.clear;
		}
		if(gc.PuertaHab1){
			
			puertahab1.color=Color.white;
		}else{
			
			puertahab1.color=Color.clear;
		}
	}
	void GoOtherPasillo(){
		if(gc.fantasma){
			tr.sceneToChange="pasillo2";
			tr.fadedNow=true;
		}
	}
}
