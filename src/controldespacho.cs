using UnityEngine;

using I2.Loc;

/// <summary>
/// Scene controller for the office: shows the cabinet door, mini drawer and mini chest from saved
/// flags, and routes clicks to the sub-scenes.
/// </summary>
public class Controldespacho : MonoBehaviour {
	private GameController gc;
	private InventoryController iv;
	private TextController hintcontroller;
	private Transition tr;
	public tk2dSprite puertaarmario;
	public tk2dSprite minicajon;
	public tk2dSprite minicofre;
	
	// Use this for initialization
	void Start () {

		if (gc == null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}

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
		
		// The guide text is shown on the first entry; Guide5 is then set and saved.
		if (!gc.Guide5) {
			GuiaController.ShowGuide(LocalizationManager.GetTermTranslation("Guide5"));
			gc.Guide5 = true;
			gc.SaveGameStatus();
		}
	}

	/// <summary>
	/// Branch order matters: the right item while highlighted is consumed once, a wrong highlighted
	/// item gives a hint, and once MedallonNeveraUsado is set every click just opens the sub-scene.
	/// </summary>
	void AbrirPatio(){

		//Primera vez en la que usas el objeto del inventario
		if ((iv.items[iv.CurrentSelected]).name == "medallon_nevera_inventario" && iv.activateHighLight && !gc.MedallonNeveraUsado) {

			// The count is decremented before it becomes the new selection, so the selection lands
			// on the last remaining slot.
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;
			gc.MedallonNeveraUsado = true;
			// The flag is saved before the inventory, so a later SaveInventory sees the medallion
			// already used.
			gc.SaveGameStatus();
			puertaarmario.GetComponent<AudioSource>().Play();
			iv.SaveInventory();
			Alphas();

		//No usas el objeto correcto
		}else if ((iv.items[iv.CurrentSelected]).name != "medallon_nevera_inventario" && iv.activateHighLight && !gc.MedallonNeveraUsado) {

			GuiaController.ShowRamonHint();

		//Has completado el puzle para abrir la puerta
		} else if (gc.MedallonNeveraUsado) {

			tr.sceneToChange = "SubArmarioDespacho";
			tr.fadedNow = true;

		//Sin medallón
		} else {

			hintcontroller.ShowHints(LocalizationManager.GetTermTranslation("armariodirector"));
		}
	}

	/// <summary>
	/// Picks the interior scene once PuzleDespacho is solved, otherwise the closed chest scene;
	/// only the fade flag starts the change.
	/// </summary>
	void ControlCofreEscena(){

		//Has completado el puzle
		if(gc.PuzleDespacho){
			tr.sceneToChange = "Subinteriorcofre";
			tr.fadedNow = true;

		//Primera vez que lo coges
		} else if(!gc.PuzleDespacho){
			tr.sceneToChange = "Subcofredespacho";
			tr.fadedNow = true;
		}
	}

	/// <summary>
	/// Opened parts are shown by white colour and hidden by clear colour rather than being
	/// disabled, so their clicks stay active.
	/// </summary>
	void Alphas(){

		if (gc.MedallonNeveraUsado) {
			puertaarmario.color = Color.white;
		}else{
			puertaarmario.color = Color.clear;
		}

		if (gc.Puzletelf) {
			minicajon.color = Color.white;
		}else{
			minicajon.color = Color.clear;
		}

		if (gc.PuzleDespacho) {
			minicofre.SetSprite("minicofre_abierto");
		}else{
			minicofre.SetSprite("minicofre_cerrado");
		}
	}
}
