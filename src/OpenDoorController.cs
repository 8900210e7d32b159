/*
 * Makes a tappable object that opens with one key item. FuncionAbrir compares the highlighted
 * inventory item's name to Clave. After a match it sets puertaAbierta, so later taps fade to
 * scene. Awake looks up the hint, inventory, fader and GameController references, so they exist
 * before Start and before any tap.
 */
using UnityEngine;


/// <summary>
/// Unity adds an AudioSource if there is none. FuncionAbrir plays audios[0] on opening and
/// audios[1] with the closed message, so audios needs at least two clips.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class OpenDoorController : MonoBehaviour {
	
	// Recibimos la clave de la puerta, viene del item correcto
	public string Clave;
	
	private TextController HintController;
	public bool puertaAbierta;
	private InventoryController iv;
	

	private Transition tr;
	public string scene;

	public string TextoCosasCerradas;

	public tk2dSprite puerta;

	public bool SoyUnapuerta;
	GameController gc;
	public AudioClip[] audios = new AudioClip[0];

	void Awake()
	{
		if(HintController==null){
			HintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>(); 
		}

		iv = InventoryController._instance;

		if(tr==null){
			tr = GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>();
		}
		if(gc==null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
	}
	
	void Start () {
		
		LoadStatusScene ();
		AlphaPuertas ();
	}
	
	public void FuncionAbrir(tk2dUIItem source)
	{
		//si usamos el objeto y acierta la accion
		if (iv.items[iv.CurrentSelected].name==Clave && iv.activateHighLight && !puertaAbierta) 
		{
			iv.itemsEncontrados--;
			iv.items.RemoveAt(iv.CurrentSelected);
			iv.CurrentSelected = iv.itemsEncontrados;
			iv.activateHighLight = false;
			iv.Resplandor.enabled  = false;
			puertaAbierta = true;
			if (SoyUnapuerta) {
				// Only objects marked SoyUnapuerta redraw their sprite when they open.
				AlphaPuertas ();
			}
			SaveStatus (source.gameObject.name);

			GetComponent<AudioSource>().clip = audios [0];
			GetComponent<AudioSource>().Play();	
		} else if (iv.items[iv.CurrentSelected].name!=Clave && iv.activateHighLight && !puertaAbierta)
		{
				// Random.Range with ints leaves out the upper bound, so valor is 0, 1 or 2 and
				// exactly one of the three messages shows.
				int valor = Random.Range (0, 3);
				if (valor==0)
				HintController.ShowHints("Objeto erroneo prueba con otro");
				else if (valor==1)HintController.ShowHints("Este objeto no sirve");
				else if (valor==2)HintController.ShowHints("¿Quizas si tuviera otro objeto?");
				
		} else if (puertaAbierta) {
			// Once the object is open, a tap changes scene whatever item is selected.
			tr.sceneToChange = scene;
			tr.fadedNow = true;
		} else {
			HintController.ShowHints(TextoCosasCerradas);
			// Used when nothing is highlighted and the object is still closed: the closed text
			// shows and the second clip plays.
			GetComponent<AudioSource>().clip = audios [1];
			GetComponent<AudioSource>().Play();	
		}
	}
	public void AlphaPuertas()
	{
		// The puerta sprite is white while puertaAbierta is true and clear otherwise.
		if (puertaAbierta) {
			puerta.color=Color.white;
		}
		else
			puerta.color=Color.clear;
	}
	void LoadStatusScene()
	{
		if(Application.loadedLevelName=="PuertaEntradaCasa")
		{
		
			
		}
	}
	void SaveStatus(string name)
	{
		if(name=="PuertaEntradaCasa")
		{

		}
	}
}
