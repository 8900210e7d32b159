/*
 * Handles the azulejo sprite. Using the "Martillo_inventario" item sets MartilloUsado and hides
 * the sprite, and after that every tap fades to "SubInformativa". Before use, a tap with nothing
 * highlighted shows the localized "azulejoroto" hint, and a wrong highlighted item shows
 * GuiaController's hint.
 */
using UnityEngine;

public class ControlAzulejo : MonoBehaviour {
	
	GameController gc;
	private InventoryController iv;
	
	TextController hintcontroller;
	
	Transition tr;
	
	public tk2dSprite azulejo;

	void Start () {
		
		if(gc==null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		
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
	
	void RomperAzulejo()
	{
		
		if (iv.items[iv.CurrentSelected].name=="Martillo_inventario" && iv.activateHighLight && !gc.MartilloUsado) 
		{
			
			
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			// After RemoveAt, the selection points at the new item count.
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled  = false;
			gc.MartilloUsado=true;
			gc.SaveGameStatus();
			azulejo.GetComponent<AudioSource>().Play();	
			iv.SaveInventory();
			Alphas();
			
			
		}
		else if (iv.items[iv.CurrentSelected].name!="Martillo_inventario" && iv.activateHighLight && !gc.MartilloUsado) 
		{
			
			GuiaController.ShowRamonHint();
			
		}
		else if (gc.MartilloUsado)
		{
			// Once MartilloUsado is set, the selected item no longer matters and every tap leads
			// here.
			tr.sceneToChange = "SubInformativa";
			tr.fadedNow = true;
		}
		else
		{
			hintcontroller.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("azulejoroto"));
		}
		
		
	}
	
	
	void Alphas()
	{
		// The sprite follows the saved flag on every load, so it stays hidden once broken.
		if(gc.MartilloUsado)
		{
			azulejo.color = Color.clear;
			
		}
		else
		{
			azulejo.color = Color.white;
		}
	}
}
