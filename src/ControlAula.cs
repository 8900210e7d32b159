/*
 * Sets up the aula view from saved GameController flags. Alphas picks the puzle sprite from
 * MedallonVideoUsado and PuzleVideo, shows or hides the ganzua, and switches between the two
 * pizarra sprites. Alphas2 shows one piece sprite for each set PiezaNUsada flag. IrAPuzzle hands
 * off to the Transition fader, and CogerGanzua moves the ganzua into the inventory once PanelAula
 * is set.
 */
using UnityEngine;

public class ControlAula : MonoBehaviour {

	GameController gc;
	
	Transition tr;
	
	public tk2dSprite puzle;
	
	public tk2dSprite p1;
	public tk2dSprite p2;
	public tk2dSprite p3;
	public tk2dSprite p4;

	public tk2dSprite ganzua;
	public tk2dSprite pizzarAbierta;
	public tk2dSprite pizarraCerrada;

	private InventoryController iv;

	void Start () {

		if(gc==null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}

		if(tr==null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}

		iv = InventoryController._instance;

		Alphas ();
		Alphas2 ();
		// Guide4 is shown only once. Setting and saving the flag keeps it from appearing on later
		// visits.
		if(!gc.Guide4)
		{
			GuiaController.ShowGuide(I2.Loc.LocalizationManager.GetTermTranslation("Guide4"));
			gc.Guide4 = true;
			gc.SaveGameStatus();
		}
	}
	void IrAPuzzle()
	{
		// The fader gets its target scene first and is then triggered; Transition carries out the
		// scene change.
		tr.sceneToChange = "SubPuzleVideo";
		tr.fadedNow = true;
	}

	void Alphas()
	{
		if(!gc.MedallonVideoUsado)
		{
			puzle.SetSprite ("puzle_aula_sin_resolver");
		}
		else if (gc.MedallonVideoUsado && !gc.PuzleVideo)
		{
			
			puzle.SetSprite ("puzle_aula_compuerta_abierta");
		}else if(gc.MedallonVideoUsado && gc.PuzleVideo)
		{
			puzle.SetSprite("puzle_aula_resuelto");
			
		}

		if(gc.Ganzua)
		{
			ganzua.color = Color.clear;
		}
		else
		{
			ganzua.color = Color.white;
		}

		//Pizarra Aula
		if(gc.PanelAula)
		{
			// Only one pizarra sprite is visible and has its collider enabled at a time, so taps
			// reach the open or closed version that matches PanelAula.
			pizzarAbierta.color = Color.white;
			pizzarAbierta.GetComponent<BoxCollider2D>().enabled = true;
			pizarraCerrada.color = Color.clear;
			pizarraCerrada.GetComponent<BoxCollider2D>().enabled = false;
		}
		else
		{
			pizzarAbierta.color = Color.clear;
			pizarraCerrada.color = Color.white;
			pizarraCerrada.GetComponent<BoxCollider2D>().enabled = true;
			pizzarAbierta.GetComponent<BoxCollider2D>().enabled = false;
		}
	}

	void CogerGanzua()
	{
		// The ganzua can only be taken after PanelAula is set, and the Ganzua flag stops a second
		// pickup.
		if(!gc.Ganzua && gc.PanelAula)
		{
			iv.AddItems(ganzua.gameObject);
			ganzua.GetComponent<AudioSource>().Play();	
			gc.Ganzua = true;
			gc.SaveGameStatus();
			Alphas();
		}
	}

	void Alphas2()
	{
		
		if(gc.Pieza1Usada)
		{
			p1.color = Color.white;
		}else
			p1.color = Color.clear;
		if(gc.Pieza2Usada)
		{
			p2.color = Color.white;
		}else
			p2.color = Color.clear;
		if(gc.Pieza3Usada)
		{
			p3.color = Color.white;
		}else
			p3.color = Color.clear;
		if(gc.Pieza4Usada)
		{
			p4.color = Color.white;
		}else
			p4.color = Color.clear;
	}
}
