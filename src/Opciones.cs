/*
 * Backs the options menu. Five public methods each set a language in I2's LocalizationManager and
 * refresh the reset text. Each then calls ControlIdiomas, which moves the luzRoja marker over that
 * language's button and asks ControlMenu to update its text. ResetGame sets every listed
 * GameController flag and counter back to its starting value, saves, and empties the inventory. gc
 * and iv come from singletons in Awake, so they are set before Start shows the translated reset
 * text.
 */
using UnityEngine;
using I2.Loc;
public class Opciones : MonoBehaviour {
	public enum idiomas
	{
		spanish,
		english,
		german,
		italy,
		france
	}
	/// <summary>
	/// Each language method sets this; the active language itself is read from LocalizationManager.
	/// </summary>
	public idiomas myidiomas;

	public GameController gc;
	public InventoryController iv;

	public TMPro.TextMeshPro resetText;

	public tk2dSprite luzRoja;
	public ControlMenu cm;

	void Awake(){
		gc = GameController._controller;

		iv = InventoryController._instance;
		Debug.Log(LocalizationManager.CurrentLanguage);
	}

	void Start () 
	{
		resetText.text = LocalizationManager.GetTermTranslation ("resetgames");
		ControlIdiomas ();
	}

	void ControlIdiomas()
	{
		// Matching uses Contains on the current language name. If none of the five matches, the
		// marker stays where it is, but cm.UpdateText still runs.
		if (LocalizationManager.CurrentLanguage.Contains ("Spanish"))
			luzRoja.transform.localPosition = new Vector3 (-457f, 26f, 0f);
		else if (LocalizationManager.CurrentLanguage.Contains ("English"))
			luzRoja.transform.localPosition = new Vector3 (-233f, 26f, 0f);
		else if (LocalizationManager.CurrentLanguage.Contains ("French"))
			luzRoja.transform.localPosition = new Vector3 (-16.6f, 26f, 0f);
		else if (LocalizationManager.CurrentLanguage.Contains ("Italian"))
			luzRoja.transform.localPosition = new Vector3 (429.3f, 26f, 0f);
		else if (LocalizationManager.CurrentLanguage.Contains ("German"))
			luzRoja.transform.localPosition = new Vector3 (200.5f, 26f, 0f);
			

		cm.UpdateText ();
	}
	public void Spain()
	{
		myidiomas = idiomas.spanish;
		// The name assigned here must be one that the Contains checks in ControlIdiomas recognize,
		// or the marker will not move.
		LocalizationManager.CurrentLanguage = "Spanish";
		resetText.text = LocalizationManager.GetTermTranslation ("resetgames");
		ControlIdiomas ();
	}
	public void England()
	{
		myidiomas = idiomas.english;
		LocalizationManager.CurrentLanguage = "English";
		resetText.text = LocalizationManager.GetTermTranslation ("resetgames");
		ControlIdiomas ();
	}
	public void Alemania()
	{
		myidiomas = idiomas.german;
		LocalizationManager.CurrentLanguage = "German";
		resetText.text = LocalizationManager.GetTermTranslation ("resetgames");
		ControlIdiomas ();
	}
	public void Italia()
	{
		myidiomas = idiomas.italy;
		LocalizationManager.CurrentLanguage = "Italian";
		resetText.text = LocalizationManager.GetTermTranslation ("resetgames");
		ControlIdiomas ();
	}
	public void Francia()
	{
		myidiomas = idiomas.france;
		LocalizationManager.CurrentLanguage = "French";
		resetText.text = LocalizationManager.GetTermTranslation ("resetgames");
		ControlIdiomas ();
	}
	private void ResetGame()
	{
		// The reset runs in this order: flags are cleared and saved, the "current" PlayerPrefs key
		// is deleted, and then the inventory is trimmed and saved.
		Debug.Log ("reseteando");
		resetText.text = LocalizationManager.GetTermTranslation ("reseteando");
		gc.historia = false;
		gc.controlScenes = 0;
		gc.pista1 = false;
		gc.Guide2 = false;
		gc.Guide1 = false;
		gc.pistasEncontradas = 0;//solo usada para las pistas de inventario, para indicadores
		gc.PistaReciente = false;
		gc.PuertaBuzon = false;
		gc.LlaveEntrada = false;
		gc.LlaveEntradaUsada = false;
		gc.PuertaAseo = false;
		gc.PuertaLimpieza = false;
		gc.Puertahab2 = false;
		gc.Destornillador = false;
		gc.DestornilladorUsado = false;
		gc.Llavehab1 = false;
		gc.PuertaHab1 = false;
		gc.Maletin = false;
		gc.LlaveAula = false;
		gc.PuzleCajon = false;
		gc.pista2 = false;
		gc.PuzleCasita = false;
		gc.fantasma = false;
		gc.Almohada = false;
		gc.Pomo = false;
		gc.PomoUsado = false;
		gc.Anzuelo = false;
		gc.LlaveAulaUsada = false;
		gc.PuertaJuegos = false;
		gc.Tijeras = false;
		gc.TijerasUsadas = false;
		gc.Moneda = false;
		gc.MonedaUsada = false;
		gc.MedallonVideo = false;
		gc.MedallonVideoUsado = false;
		gc.PuzleVideo = false;
		gc.Ganzua = false;
		gc.PuertaPatio = false;
		gc.LlaveCine = false;
		gc.AnzueloUsado = false;
		gc.LlaveCineUsada = false;
		gc.PanelCine = false;
		gc.pista3 = false;
		gc.Llavedespacho = false;
		gc.Piezacajon1 = false;
		gc.Piezacajon2 = false;
		gc.Piezacajon3 = false;
		gc.Piezacajon4 = false;
		gc.Pieza1Usada = false;
		gc.Pieza2Usada = false;
		gc.Pieza3Usada = false;
		gc.Pieza4Usada = false;
		gc.PiezasColocadas = 0;
		gc.pista4 = false;
		gc.PanelAula = false;
		gc.PuzleBolas = false;
		gc.Rollopelicula = false;
		gc.RolloPeliculaUsado = false;
		gc.LlaveDespachoUsada = false;
		gc.PuzlePuertaComedor = false;
		gc.pista5 = false;
		gc.pista6 = false;
		gc.Llaveprivada = false;
		gc.Puzletelf = false;
		gc.pista7 = false;
		gc.PuzleReloj = false;
		gc.LlaveRara = false;
		gc.LlaveRaraUsada = false;
		gc.pista8 = false;
		gc.PuzleNevera = false;
		gc.MedallonNevera = false;
		gc.MedallonNeveraUsado = false;
		gc.pista9 = false;
		gc.LlavePrivadaUsada = false;
		gc.Guide3 = false;
		gc.Guide4 = false;
		gc.Guide5 = false;
		gc.Guide6 = false;
		gc.PuertaComedorCocina = false;
		gc.subpistas = 0;
		gc.pista10 = false;
		gc.pista11 = false;
		gc.pista12 = false;
		gc.PuzleCirculos = false;
		gc.Martillo = false;
		gc.MartilloUsado = false;
		gc.Guide7 = false;
		gc.PanelPrivada = false;
		gc.Guide8 = false;
		gc.ManivelaCocina = false;
		gc.ManivelaCocinaUsada = false;
		gc.Boton = false;
		gc.BotonUsado = false;
		gc.pista13 = false;
		gc.PuzleDespacho = false;
		gc.pista14 = false;
		gc.Guide9 = false;
		// nombrePistas is emptied before the single SaveGameStatus call that stores all the
		// cleared values.
		gc.nombrePistas.Clear ();
		gc.SaveGameStatus ();
		PlayerPrefs.DeleteKey ("current");
		iv.CurrentSelected = 0;
		iv.activateHighLight = false;
		iv.Resplandor.enabled = false;
		// Keeps the first entry of items and removes the itemsEncontrados entries after it. For
		// example, with 3 found items, indices 1 to 3 are removed and index 0 stays.
		iv.items.RemoveRange (1, iv.itemsEncontrados);
		iv.itemsEncontrados = 0;
		iv.SaveInventory ();
		Debug.Log ("reseteado");
		resetText.text = LocalizationManager.GetTermTranslation ("resetcomplete");
		// cm.UpdateText runs last, after both saves and the "resetcomplete" text are done.
		cm.UpdateText ();

	}
	private void Contacto()
	{
	}
	string MyEscapeURL(string url)
	{
		return WWW.EscapeURL(url).Replace("+","%20");
	}
}
