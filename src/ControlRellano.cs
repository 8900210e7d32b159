/*
 * Controls a landing with four doors. The aula, cine and privado doors each follow the same
 * four-way check: use the matching highlighted key to unlock, answer a wrong highlighted item with
 * ShowRamonHint, enter through the Transition fader once unlocked, or else play the locked clip
 * and a localized hint. The juegos door needs no key: its first click opens it and later clicks
 * enter. Alphas shows each door's sprite from its own gc flag, so every visit redraws the saved
 * state.
 */
using UnityEngine;
using I2.Loc;

public class ControlRellano : MonoBehaviour {

	#region Variables

	private GameController gc;
	Transition tr;

	private InventoryController iv;

	public tk2dSprite aula;
	public tk2dSprite cine;
	public tk2dSprite juegos;
	public tk2dSprite privado;

	TextController hintcontroller;

	/// <summary>
	/// Index 0 is the unlock clip and index 1 the locked clip, so the array needs two entries; the
	/// juegos door uses only index 0.
	/// </summary>
	public AudioClip[] audios = new AudioClip[0];

	#endregion

	#region Methods

	// Use this for initialization
	void Start () {

		if(gc == null){
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}

		if(tr == null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}

		if(hintcontroller == null){
			hintcontroller = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}

		iv = InventoryController._instance;

		Alphas();

	}

	void AbrirAula(){

		if(iv.items[iv.CurrentSelected].name == "llave_aula_inventario" && iv.activateHighLight && !gc.LlaveAulaUsada){
			
			// The removal steps run in the same order for every key: count down, remove the
			// selected entry, move the selection to the new count, drop the highlight, then save
			// state and inventory.
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;

			gc.LlaveAulaUsada = true;
			gc.SaveGameStatus();

			aula.GetComponent<AudioSource>().clip = audios[0];
			aula.GetComponent<AudioSource>().Play();
			
			iv.SaveInventory();
			Alphas();
			
		}else if(iv.items[iv.CurrentSelected].name != "llave_aula_inventario" && iv.activateHighLight && !gc.LlaveAulaUsada){
			GuiaController.ShowRamonHint();
		}else if(gc.LlaveAulaUsada){

			// Reached once the key is used, whatever item is highlighted. The wrong-item branch
			// requires the door to be still locked, and the right key fails the first branch's
			// used check.
			tr.sceneToChange = "aula";
			tr.fadedNow = true;

		}else{

			// Only reached while the door is locked and no item is highlighted.
			aula.GetComponent<AudioSource>().clip = audios[1];
			aula.GetComponent<AudioSource>().Play();
			hintcontroller.ShowHints(LocalizationManager.GetTermTranslation("aulacerrada"));

		}

	}

	void AbrirCine(){
		if(iv.items[iv.CurrentSelected].name == "llave_desague_inventario" && iv.activateHighLight && !gc.LlaveCineUsada){
			
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;

			gc.LlaveCineUsada = true;
			gc.SaveGameStatus();

			cine.GetComponent<AudioSource>().clip = audios[0];
			cine.GetComponent<AudioSource>().Play();
			
			iv.SaveInventory();
			Alphas();
			
		}else if(iv.items[iv.CurrentSelected].name != "llave_desague_inventario" && iv.activateHighLight && !gc.LlaveCineUsada){
			GuiaController.ShowRamonHint();
		}else if(gc.LlaveCineUsada){
			
			tr.sceneToChange = "Cine";
			tr.fadedNow = true;
			
		}else{

			cine.GetComponent<AudioSource>().clip = audios[1];
			cine.GetComponent<AudioSource>().Play();
			hintcontroller.ShowHints(LocalizationManager.GetTermTranslation("cinecerrado"));
			
		}

	}

	void AbrirPrivada(){
		if(iv.items[iv.CurrentSelected].name == "Llave_habitacion_privada_inventario" && iv.activateHighLight && !gc.LlavePrivadaUsada){
			
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled = false;

			gc.LlavePrivadaUsada = true;
			gc.SaveGameStatus();

			aula.GetComponent<AudioSource>().clip = audios[0];
			aula.GetComponent<AudioSource>().Play();
			
			iv.SaveInventory();
			Alphas();
			
		}else if(iv.items[iv.CurrentSelected].name != "Llave_habitacion_privada_inventario" && iv.activateHighLight && !gc.LlavePrivadaUsada){
			GuiaController.ShowRamonHint();
		}else if(gc.LlavePrivadaUsada){
			
			tr.sceneToChange = "habprivada";
			tr.fadedNow = true;
			
		}else{
			
			aula.GetComponent<AudioSource>().clip = audios[1];
			aula.GetComponent<AudioSource>().Play();
			hintcontroller.ShowHints(LocalizationManager.GetTermTranslation("privadacerrada"));
			
		}
	}

	void Juego(){
		// Opening the games door sets and saves gc.PuertaJuegos; the scene change only happens on
		// a later click.
		if(!gc.PuertaJuegos){

			juegos.GetComponent<AudioSource>().clip = audios[0];
			juegos.GetComponent<AudioSource>().Play();

			gc.PuertaJuegos = true;
			Alphas();
			gc.SaveGameStatus();

		}else{
			
			tr.sceneToChange = "SalaJuegos";
			tr.fadedNow = true;
			
		}

	}

	#region Functions for changing alphas

	void Alphas(){

		// Each door sprite stays transparent until its flag is set and is fully visible
		// afterwards.
		if(!gc.LlaveAulaUsada){
			aula.color = Color.clear;
		}else{
			aula.color = Color.white;
		}

		if(!gc.LlaveCineUsada){
			cine.color = Color.clear;
		}else{
			cine.color = Color.white;
		}

		if(!gc.PuertaJuegos){
			juegos.color = Color.clear;
		}else{
			juegos.color = Color.white;
		}

		if(!gc.LlavePrivadaUsada){
			privado.color = Color.clear;
		}else{
			privado.color = Color.white;
		}

	}

	#endregion

	#endregion
}
