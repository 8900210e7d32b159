/*
 * Runs one interactive spot. AbrirPuerta uses up the "destornillador_vater_inventario" item, and
 * CogerLlaveBuzon later gives out the llave sprite's item. The GameController flags
 * DestornilladorUsado and Llavehab1 are the saved state. Alphas redraws both sprites from those
 * flags, so it runs in Start and after each flag change.
 */
using UnityEngine;

public class ControlAseo : MonoBehaviour {
	
	GameController gc;
	private InventoryController iv;
	
	TextController hintcontroller;
	
	Transition tr;
	
	public tk2dSprite tapavater;
	public tk2dSprite llave;

	public AudioClip[] audios = new AudioClip[0];

	void Start () {
		
		if(gc==null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}

		// InventoryController._instance must already exist when Start runs, because AbrirPuerta
		// reads items, CurrentSelected and activateHighLight from it.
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
	
	void AbrirPuerta()
	{
		
		// When the item is used, itemsEncontrados drops by one and CurrentSelected is set to the
		// new count. The game flag is saved before the inventory.
		if (iv.items[iv.CurrentSelected].name=="destornillador_vater_inventario" && iv.activateHighLight && !gc.DestornilladorUsado) 
		{
			
			
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled  = false;
			gc.DestornilladorUsado=true;
			gc.SaveGameStatus();
			tapavater.GetComponent<AudioSource>().clip = audios[0];
			tapavater.GetComponent<AudioSource>().Play();	
			iv.SaveInventory();
			Alphas();
			
			
		}
		else if (iv.items[iv.CurrentSelected].name!="destornillador_vater_inventario" && iv.activateHighLight && !gc.DestornilladorUsado) 
		{
			GuiaController.ShowRamonHint();
		}
		else if (gc.DestornilladorUsado)
		{
			// Once DestornilladorUsado is set, every tap comes here, whether or not an item is
			// highlighted.
			CogerLlaveBuzon();	
		}
		else
		{
			hintcontroller.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("cisterna"));
		}
		
		
	}
	void CogerLlaveBuzon()
	{
		// Llavehab1 stops the item from being added twice, so a repeat tap does nothing.
		if(!gc.Llavehab1)
		{
			iv.AddItems(llave.gameObject);
			llave.GetComponent<AudioSource>().Play();	
			gc.Llavehab1=true;
			gc.SaveGameStatus();
			Alphas();
		}
	}
	
	/// <summary>
	/// There are three states. If neither flag is set, both sprites are clear. If the item was used
	/// but the key not taken, both are white. If both flags are set, only tapavater is white.
	/// </summary>
	void Alphas()
	{
		if(gc.DestornilladorUsado)
		{
			tapavater.color = Color.white;
			if(gc.Llavehab1)
			{
				llave.color = Color.clear;
			}
			else
			{
				llave.color = Color.white;
			}
		}
		else
		{
			tapavater.color = Color.clear;
			llave.color = Color.clear;
		}
	}
}
