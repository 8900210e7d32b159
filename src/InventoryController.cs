/*
 * Keeps the player's found items as a list of sprites that survives scene loads, shows the
 * selected one and persists the inventory with ES2. Awake loads the saved list, selection and
 * count; AddItems appends a sprite and saves at once; SelectObject cycles the selection;
 * ActivateObject toggles a highlight that makes Update show the item's localized name over a
 * background. The list's first entry sits at index 0 and found items follow it, so
 * itemsEncontrados is the index of the newest item.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using TMPro;

public class InventoryController : MonoBehaviour {


	/// <summary>
	/// Index into items shown by CurrentItem; SelectObject keeps it below items.Count, and AddItems
	/// sets it to the new entry.
	/// </summary>
	public int CurrentSelected;
	public List<Sprite> items = new List<Sprite> ();
	public SpriteRenderer CurrentItem;
	public SpriteRenderer Resplandor;
	/// <summary>
	/// AddItems selects the index equal to this count after raising it, which matches the new entry
	/// only while items holds one entry before the found ones.
	/// </summary>
	public int itemsEncontrados;
	private TextMeshPro texts;
	private SpriteRenderer fondotexto;
	public bool activateHighLight = false;
	public tk2dCameraAnchor anchor;

	private GameController gc;
	private int LastCurrentSelected;






	#region ---Método Singelton--- 
	
	private static InventoryController instance;
	
	/// <summary>
	/// Finds a scene instance if none is registered yet and marks it to survive loads; with no
	/// InventoryController in the scene, instance.gameObject throws.
	/// </summary>
	public static InventoryController _instance
	{
		get
		{
			if(instance == null)
			{
				instance = FindObjectOfType<InventoryController>();
				DontDestroyOnLoad(instance.gameObject);    
			}
			return instance;
		}
	}
	void Awake()
	{
		// The first instance survives scene loads; any later copy, such as one placed in a newly
		// loaded scene, destroys its own GameObject so only one inventory remains.
		if(instance == null)
		{
			instance = this;
			DontDestroyOnLoad(this.gameObject);
		}
		else
		{
			if (this != instance)
				Destroy(this.gameObject);
		}

		
		if (gc == null) 
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		

		anchor= gameObject.GetComponent<tk2dCameraAnchor>();
		// With no camera set in the Inspector, the anchor falls back to the camera tagged
		// MainCamera.
		if(anchor.AnchorCamera==null)
		{
			anchor.AnchorCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		}
		
		// Saved values replace the Inspector values only for keys that exist, so a first run keeps
		// the Inspector's list.
		LoadInventory();
		
	}
	#endregion



	// Update is called once per frame
	void Update () {

		// These lookups repeat every frame until they succeed, and again after a scene load
		// destroys the found objects, because Unity's null check then reports them as null.
		if (texts == null) {

			texts = GameObject.Find("TextosiTem").GetComponent<TextMeshPro>();

		}
		if (fondotexto == null) {

			fondotexto = GameObject.FindGameObjectWithTag("fondo").GetComponent<SpriteRenderer>();

		}


		InvetoryController();

		ShowTexts();



	}

	void InvetoryController()
	{


		// The shown sprite is refreshed every frame, so any change to items or CurrentSelected
		// appears on the next frame.
		CurrentItem.sprite = items [CurrentSelected];
		

	}

	public void SelectObject()
	{
		GetComponent<AudioSource> ().Play ();
		// Cycles forward. At the end it wraps to 1 rather than 0 once an item has been found and
		// items[1] is set, so the index-0 entry is skipped. Example: with three entries, selection
		// 2 wraps to 1; with nothing found, it wraps to 0.
		if (CurrentSelected < items.Count - 1) {
			CurrentSelected++;

	
		} else if (itemsEncontrados != 0 && items[1])
		{
			CurrentSelected = 1;
		}	else
		{
			CurrentSelected = 0;
		}

	





	}


	public void ActivateObject()
	{
		// With nothing found, the highlight cannot be turned on.
		if (itemsEncontrados != 0) {
			activateHighLight = !activateHighLight;

			if (activateHighLight) {

				Resplandor.enabled = true;

	
			} else {
			
				Resplandor.enabled = false;
	

			}//else
		}//if0

	}


	public void AddItems(GameObject item)
	{

		// Only the listed names do anything. Each match raises the count, appends that item's
		// sprite from Resources, selects it and saves. Example: with one starting entry, picking
		// up Llave first makes itemsEncontrados 1 and selects items[1]. Passing the same name
		// twice appends it twice.
		if (item.name == "Llave") {

			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("Llave_entrada_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();
		}

		if (item.name == "Destornillador") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("destornillador_vater_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();

		}

		if (item.name == "llavevater") {

			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("Llave_Hab.1_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();
		}


		if (item.name == "llaveaula") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("llave_aula_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();
		}

		if (item.name == "Pomo") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("Pomo_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();

		}
		if (item.name == "Anzuelo") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("Anzuelo_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();

		}

		if (item.name == "Tijeras") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("tijeras_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();
		}
	
		if (item.name == "Moneda") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("Moneda_cama_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();
		}

		if (item.name == "medallon") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("Medallon_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();
		}


		if (item.name == "Ganzua") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("Ganzua_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();

		}


		if (item.name == "llavecine") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("llave_desague_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();

		}


		if (item.name == "llavedespacho") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("llace_despacho_director_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();

		}

		if (item.name == "pieza1") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("pieza_1_madera_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();
		}
		if (item.name == "pieza2") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("pieza_2_madera_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();
		}
		if (item.name == "pieza3") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("pieza_3_madera_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();
		}
		if (item.name == "pieza4") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("pieza_4_madera_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();
		}

		if (item.name == "rollo") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("rollo_pelicula_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();
		}

		if (item.name == "llaveprivada") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("Llave_habitacion_privada_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();

		}

		if (item.name == "llaverara") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("llave_reloj_pasillo_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();

		}


		if (item.name == "MedallonNevera") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("medallon_nevera_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();

		}


		if (item.name == "martillo") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("Martillo_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();
			
		}
		if (item.name == "manivela") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("manivela_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();

		}


		if (item.name == "botononoff") {
			
			itemsEncontrados++;
			items.Add (Resources.Load<Sprite> ("boton_ordenador_inventario"));
			CurrentSelected = itemsEncontrados;
			this.SaveInventory();

		}




	}

	void ShowTexts()
	{
		if (activateHighLight) {
			
			fondotexto.enabled=true;
			// The selected sprite's name is used as the localization term.
			texts.text=I2.Loc.LocalizationManager.GetTermTranslation(items[CurrentSelected].name);

		} else {

			fondotexto.enabled=false;
			texts.text=string.Empty;

		}


	}


	/// <summary>
	/// Saves both stores before leaving. ActivateObject is a toggle, so calling it while the
	/// highlight is on switches it off.
	/// </summary>
	void GoToMenu()
	{

		gc.SaveGameStatus ();
		this.SaveInventory ();
		if (activateHighLight) {
			this.ActivateObject();
		}
		Application.LoadLevel ("Menu");
	}



	public void SaveInventory()
	{
		// The three ES2 keys hold the list, the selection and the count; LoadInventory reads the
		// same keys.
		ES2.Save (items, "inventario");
		ES2.Save (CurrentSelected, "current");
		ES2.Save (itemsEncontrados, "encontrados");
		Debug.Log ("Guardardo inventario");


	}
	public void LoadInventory()
	{
		if (ES2.Exists ("inventario")) {
			
			items = ES2.LoadList<Sprite>("inventario");
			
			
		}
		
		if (ES2.Exists ("current")) {
			
			CurrentSelected = ES2.Load<int>("current");
			
		}
		if (ES2.Exists ("encontrados")) {
			
			itemsEncontrados = ES2.Load<int>("encontrados");
		}

	}//LOAD



}//CLASS
