/*
 * Holds the game's progress state in one object that survives scene loads: private serialized
 * flags and counters behind pass-through properties, plus public guide, clue and extra fields.
 * Awake makes the first instance the shared one and destroys later copies. The static _controller
 * getter falls back to searching the loaded scenes when nothing has registered yet. Start and
 * every scene load call LoadGameStatus, which copies each stored ES2 key that exists into its
 * field. SaveGameStatus writes the values back only when it is called, so in-memory changes left
 * unsaved before a scene load are replaced by the stored values.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class GameController : MonoBehaviour {
	 
   /// <summary>
   /// Shared instance, set either by Awake or by the _controller getter. It stays null until one of
   /// them runs, and Awake compares against it to spot duplicate copies.
   /// </summary>
   private static GameController controller;

	//Historia
	[Header("General")]
	[SerializeField]
	bool _historia;
	[SerializeField]
	int _controlScenes;
	[SerializeField]
	bool _pistareciente;

	#region CONTROLES PROGRESO
	[Header("Controles progreso")]
	[SerializeField]
	#region Sala
	bool _puertabuzon;
	[SerializeField]
		bool _llaveentrada;
	[SerializeField]
		bool _llaveentradausada;
	[SerializeField]
		bool _puertaaseo;
	[SerializeField]
		bool _puertalimpieza;
	[SerializeField]
		bool _puertahab2;
	[SerializeField]
		bool _destornillador;
	[SerializeField]
		bool _destornilladorusado;
	[SerializeField]
		bool _llavehab1;
	[SerializeField]
		bool _puertahab1;
	[SerializeField]
		bool _maletin;
	[SerializeField]
		bool _llaveaula;
	[SerializeField]
		bool _puzlecajon;
	[SerializeField]
		bool _puzlecasita;
	[SerializeField]
		bool _almohada;
	[SerializeField]
		bool _pomo;
	[SerializeField]
		bool _pomoUsado;
	[SerializeField]
		bool _anzuelo;
	[SerializeField]
		bool _llaveaulausada;
	[SerializeField]
		bool _puertajuegos;
	[SerializeField]
		bool _tijeras;
	[SerializeField]
		bool _tijerasUsadas;
	[SerializeField]
		bool _moneda;
	[SerializeField]
		bool _monedaUsada;
	[SerializeField]
		bool _medallonvideo;
	[SerializeField]
		bool _medallonvideousado;
	[SerializeField]
		bool _puzlevideo;
	[SerializeField] 
		bool _ganzua;
	[SerializeField]
		bool _puertapatio;
	[SerializeField]
		bool _llavecine;
	[SerializeField]
		bool _anzuelousado;
	[SerializeField]
		bool _llavecineusada;
	[SerializeField]
		bool _panelCine;
	[SerializeField]
		bool _llavedespacho;
	[SerializeField]
		bool _piezacajon1;
	[SerializeField]
		bool _piezacajon2;
	[SerializeField]
		bool _piezacajon3;
	[SerializeField]
		bool _piezacajon4;
	[SerializeField]
		bool _pieza1usada;
	[SerializeField]
		bool _pieza2usada;
	[SerializeField]
		bool _pieza3usada;
	[SerializeField]
		bool _pieza4usada;
	[SerializeField]
		int _piezascolocadas;
	[SerializeField]
		bool _panelaula;
	[SerializeField]
		bool _puzlebolas;
	[SerializeField]
		bool _rollopelicula;
	[SerializeField]
		bool _rollopeliculausado;
	[SerializeField]
		bool _llavedespachousada;
	[SerializeField]
		bool _puzlepuertacomedor;
	[SerializeField]
		bool _puzletelf;
	[SerializeField]
		bool _llaveprivada;
	[SerializeField]
		bool _puzlereloj;
	[SerializeField]
		bool _llaverara;
	[SerializeField]
		bool _llaverarausada;
	[SerializeField]
		bool _puzlenevera;
	[SerializeField]
		bool _medallonnevera;
	[SerializeField]
		bool _medallonneverausado;
	[SerializeField]
		bool _llaveprivadausada;
	[SerializeField]
		bool _puertacomedorcocina;
	[SerializeField]
		bool _puzlecirculos;
	[SerializeField]
		bool _martillo;
	[SerializeField]
		bool _martillousado;
	[SerializeField]
		bool _panelprivada;
	[SerializeField]
		bool _manivelacocina;
	[SerializeField]
	bool _manivelacocinaUsada;
	[SerializeField]
		bool _boton;
	[SerializeField]
		bool _botonusado;
	[SerializeField]
		bool _puzledespacho;
	#endregion
	#endregion
	

	[Header("GUIAS")]
	public bool Guide1;
	public bool Guide2;
	public bool Guide3; 
	public bool Guide4; 
	public bool Guide5; 
	public bool Guide6;  
	public bool Guide7; 
	public bool Guide8; 
	public bool Guide9; 

	[Header("Extras")]
	public bool fantasma;
	public int subpistas;

	[Header("Pistas")]
	public int pistasEncontradas;
	public bool pista1;
	public bool pista2;
	public bool pista3;
	public bool pista4;
	public bool pista5;
	public bool pista6;
	public bool pista7;
	public bool pista8;
	public bool pista9;
	public bool pista10;
	public bool pista11;
	public bool pista12;
	public bool pista13;
	public bool pista14;
	/// <summary>
	/// The initializer gives an empty list on a first run with no saves. Once the "nombrePistas"
	/// key exists, LoadGameStatus assigns the list returned by LoadList to this field.
	/// </summary>
	public List<string> nombrePistas = new List<string>();



	#region GET & SET
	//Necesarios por si se quiere ocultar los datos privados
	public bool historia {
		get{
			return _historia;
		}
		set{
			_historia = value;
		}
	}
	public bool PistaReciente{
		get{
			return _pistareciente;
		}
		set{
			_pistareciente = value;
		}
	}
	public bool PuertaBuzon{
		get{
			return _puertabuzon;
		}
		set{
			_puertabuzon = value;
		}
	}
	public bool LlaveEntrada{
		get{
			return _llaveentrada;
		}
		set{
			_llaveentrada = value;
		}
	}
	/// <summary>
	/// Paired flags such as LlaveEntrada and LlaveEntradaUsada are independent. Neither setter
	/// changes the other, so any ordering between having an item and using it is up to the callers.
	/// </summary>
	public bool LlaveEntradaUsada{
		get{
			return _llaveentradausada;
		}
		set{
			_llaveentradausada = value;
		}
	}
	public bool PuertaAseo{
		get{
			return _puertaaseo;
		}
		set{
			_puertaaseo = value;
		}
	}
	public bool PuertaLimpieza{
		get{
			return _puertalimpieza;
		}
		set{
			_puertalimpieza = value;
		}
	}
	public bool Puertahab2{
		get{
			return _puertahab2;
		}
		set{
			_puertahab2 = value;
		}
	}
	public bool Destornillador{
		get{
			return _destornillador;
		}
		set{
			_destornillador = value;
		}
	}
	public bool DestornilladorUsado{
		get{
			return _destornilladorusado;
		}
		set{
			_destornilladorusado = value;
		}
	}

	public bool Llavehab1{
		get{
			return _llavehab1;
		}
		set{
			_llavehab1 = value;
		}
	}
	public bool PuertaHab1{
		get{
			return _puertahab1;
		}
		set{
			_puertahab1 = value;
		}
	}
	public bool Maletin{
		get{
			return _maletin;
		}
		set{
			_maletin = value;
		}
	}
	public bool LlaveAula{
		get{
			return _llaveaula;
		}
		set{
			_llaveaula = value;
		}
	}
	public bool PuzleCajon{
		get{
			return _puzlecajon;
		}
		set{
			_puzlecajon = value;
		}
	}
	public bool PuzleCasita{
		get{
			return _puzlecasita;
		}
		set{
			_puzlecasita = value;
		}
	}

	public bool Almohada{
		get{
			return _almohada;
		}
		set{
			_almohada = value;
		}
	}

	public bool Pomo{
		get{
			return _pomo;
		}
		set{
			_pomo = value;
		}
	}
	public bool PomoUsado{
		get{
			return _pomoUsado;
		}
		set{
			_pomoUsado = value;
		}
	}
	public bool Anzuelo{
		get{
			return _anzuelo;
		}
		set{
			_anzuelo = value;
		}
	}
	public bool LlaveAulaUsada{
		get{
			return _llaveaulausada;
		}
		set{
			_llaveaulausada = value;
		}
	}
	public bool PuertaJuegos{
		get{
			return _puertajuegos;
		}
		set{
			_puertajuegos = value;
		}
	}
	public bool Tijeras{
		get{
			return _tijeras;
		}
		set{
			_tijeras = value;
		}
	}
	public bool TijerasUsadas{
		get{
			return _tijerasUsadas;
		}
		set{
			_tijerasUsadas = value;
		}
	}
	public bool Moneda{
		get{
			return _moneda;
		}
		set{
			_moneda = value;
		}
	}
	public bool MonedaUsada{
		get{
			return _monedaUsada;
		}
		set{
			_monedaUsada = value;
		}
	}

	public bool MedallonVideo{
		get{
			return _medallonvideo;
		}
		set{
			_medallonvideo = value;
		}
	}
	public bool MedallonVideoUsado{
		get{
			return _medallonvideousado;
		}
		set{
			_medallonvideousado = value;
		}
	}
	public bool PuzleVideo{
		get{
			return _puzlevideo;
		}
		set{
			_puzlevideo = value;
		}
	}
	public bool Ganzua{
		get{
			return _ganzua;
		}
		set{
			_ganzua = value;
		}
	}
	public bool PuertaPatio{
		get{
			return _puertapatio;
		}
		set{
			_puertapatio = value;
		}
	}

	public bool LlaveCine{
		get{
			return _llavecine;
		}
		set{
			_llavecine = value;
		}
	}
	public bool AnzueloUsado{
		get{
			return _anzuelousado;
		}
		set{
			_anzuelousado = value;
		}
	}
	public bool LlaveCineUsada{
		get{
			return _llavecineusada;
		}
		set{
			_llavecineusada = value;
		}
	}
	public bool PanelCine{
		get{
			return _panelCine;
		}
		set{
			_panelCine = value;
		}
	}
	public bool Llavedespacho{
		get{
			return _llavedespacho;
		}
		set{
			_llavedespacho = value;
		}
	}
	public bool Piezacajon1{
		get{
			return _piezacajon1;
		}
		set{
			_piezacajon1 = value;
		}
	}
	public bool Piezacajon2{
		get{
			return _piezacajon2;
		}
		set{
			_piezacajon2 = value;
		}
	}
	public bool Piezacajon3{
		get{
			return _piezacajon3;
		}
		set{
			_piezacajon3 = value;
		}
	}
	public bool Piezacajon4{
		get{
			return _piezacajon4;
		}
		set{
			_piezacajon4 = value;
		}
	}
	public bool Pieza1Usada{
		get{
			return _pieza1usada;
		}
		set{
			_pieza1usada = value;
		}
	}
	public bool Pieza2Usada{
		get{
			return _pieza2usada;
		}
		set{
			_pieza2usada = value;
		}
	}
	public bool Pieza3Usada{
		get{
			return _pieza3usada;
		}
		set{
			_pieza3usada = value;
		}
	}
	public bool Pieza4Usada{
		get{
			return _pieza4usada;
		}
		set{
			_pieza4usada = value;
		}
	}
	/// <summary>
	/// No range check: any int, including a negative one, is accepted here and saved as is.
	/// </summary>
	public int PiezasColocadas{
		get{
			return _piezascolocadas;
		}
		set{
			_piezascolocadas = value;
		}
	}
	public bool PanelAula{
		get{
			return _panelaula;
		}
		set{
			_panelaula = value;
		}
	}
	public bool PuzleBolas{
		get{
			return _puzlebolas;
		}
		set{
			_puzlebolas = value;
		}
	}
	public bool Rollopelicula{
		get{
			return _rollopelicula;
		}
		set{
			_rollopelicula = value;
		}
	}
	public bool RolloPeliculaUsado{
		get{
			return _rollopeliculausado;
		}
		set{
			_rollopeliculausado = value;
		}
	}
	public bool LlaveDespachoUsada{
		get{
			return _llavedespachousada;
		}
		set{
			_llavedespachousada = value;
		}
	}
	public bool PuzlePuertaComedor{
		get{
			return _puzlepuertacomedor;
		}
		set{
			_puzlepuertacomedor = value;
		}
	}
	public bool Llaveprivada{
		get{
			return _llaveprivada;
		}
		set{
			_llaveprivada = value;
		}
	}
	public bool Puzletelf{
		get{
			return _puzletelf;
		}
		set{
			_puzletelf = value;
		}
	}
	public bool PuzleReloj{
		get{
			return _puzlereloj;
		}
		set{
			_puzlereloj = value;
		}
	}
	public bool LlaveRara{
		get{
			return _llaverara;
		}
		set{
			_llaverara = value;
		}
	}
	public bool LlaveRaraUsada{
		get{
			return _llaverarausada;
		}
		set{
			_llaverarausada = value;
		}
	}
	public bool PuzleNevera{
		get{
			return _puzlenevera;
		}
		set{
			_puzlenevera = value;
		}
	}
	public bool MedallonNevera{
		get{
			return _medallonnevera;
		}
		set{
			_medallonnevera = value;
		}
	}
	public bool MedallonNeveraUsado{
		get{
			return _medallonneverausado;
		}
		set{
			_medallonneverausado = value;
		}
	}
	public bool LlavePrivadaUsada{
		get{
			return _llaveprivadausada;
		}
		set{
			_llaveprivadausada = value;
		}
	}
	public bool PuertaComedorCocina{
		get{
			return _puertacomedorcocina;
		}
		set{
			_puertacomedorcocina = value;
		}
	}
	public bool PuzleCirculos{
		get{
			return _puzlecirculos;
		}
		set{
			_puzlecirculos = value;
		}
	}
	public bool Martillo{
		get{
			return _martillo;
		}
		set{
			_martillo = value;
		}
	}
	public bool MartilloUsado{
		get{
			return _martillousado;
		}
		set{
			_martillousado = value;
		}
	}
	public bool PanelPrivada{
		get{
			return _panelprivada;
		}
		set{
			_panelprivada = value;
		}
	}

	public bool ManivelaCocina {
		get {
			return _manivelacocina;
		}
		set {
			_manivelacocina = value;
		}
	}
	public bool ManivelaCocinaUsada {
	get{
		return _manivelacocinaUsada;
		}
		set{
		_manivelacocinaUsada = value;
		}
	}
		
	public bool Boton {
		get {
			return _boton;
		}
		set {
			_boton = value;
		}
	}

	public bool BotonUsado {	
		get{
			return _botonusado;
		}
		set{
			_botonusado = value;
		}
	}
	public bool PuzleDespacho{
		get{
			return _puzledespacho;
		}
		set{
			_puzledespacho = value;
		}
	}
	/// <summary>
	/// Setting this does not store it. Only OnLevelWasLoaded writes the "controlScenes" key.
	/// </summary>
	public int controlScenes{
		get{
			return _controlScenes;
		}
		set{
			_controlScenes = value;
		}
	}

	/// <summary>
	/// Returns the registered instance. On first use, before any Awake has registered one, it
	/// searches the loaded scenes with FindObjectOfType and marks the object it finds to survive
	/// scene loads. Later calls return the cached reference without searching. It relies on an
	/// active GameController existing in a loaded scene when it is first called. If the getter runs
	/// before that object's Awake, the Awake then finds controller equal to itself and keeps the
	/// object.
	/// </summary>
	public static GameController _controller {
		get {
			if(controller==null){
				controller = FindObjectOfType<GameController>();
				DontDestroyOnLoad(controller.gameObject);
			}
			return controller;
		}
	}
	#endregion

	/// <summary>
	/// The first instance to wake registers itself and is kept across scene loads. Any later
	/// instance destroys its own GameObject, so only one copy of the state exists. Example:
	/// controller X is alive from scene A; loading scene B, which also holds a GameController Y,
	/// runs Y's Awake, which sees controller is X and destroys Y.
	/// </summary>
	void Awake()
	{
        if (controller == null)
        {
            controller = this;
			// DontDestroyOnLoad acts on root GameObjects, so the object carrying this component
			// needs to be a scene root for the state to survive scene loads.
			DontDestroyOnLoad(this.gameObject);
        }else if (this != controller){
			// This removes the whole GameObject, including any other components on it. Unity
			// carries out the destroy at the end of the frame, not at this line.
			Destroy(this.gameObject);
		}
	}

	/// <summary>
	/// Loads the stored state once at startup. After that, the surviving instance refreshes through
	/// OnLevelWasLoaded.
	/// </summary>
	void Start () {
		LoadGameStatus ();
	}

	/// <summary>
	/// Unity calls this on surviving objects after each scene load, passing the new scene's build
	/// index. Indices 0, 7, 8 and 63 are not recorded; any other index is kept in controlScenes and
	/// saved at once. Example: loading index 12 stores 12 under "controlScenes", and loading index
	/// 7 afterwards leaves 12 in place.
	/// </summary>
	void OnLevelWasLoaded(int level) {
		if (level != 0 && level != 7 && level != 8 && level!=63) {
			controlScenes = level;			
			// Writes the backing field directly. LoadGameStatus reads this key back as an int, so
			// the saved type has to stay int.
			ES2.Save (_controlScenes, "controlScenes");
		}

		// Runs after every scene load, including the excluded indices. Any in-memory change not
		// saved beforehand is overwritten for every key that already exists in storage.
		LoadGameStatus ();
	}
	#region SAVE & LOAD
	/// <summary>
	/// Writes each persisted value as its own ES2 entry under a fixed key. Each key must match the
	/// one LoadGameStatus reads, character for character. Renaming a key on one side leaves old
	/// saves under the old name, which Load then skips, so that value falls back to its Inspector
	/// default. controlScenes and PistaReciente are not written here.
	/// </summary>
	public void SaveGameStatus(){
		ES2.Save (_historia, "historia");
		ES2.Save (nombrePistas, "nombrePistas");
		ES2.Save (Guide1, "guide1");
		ES2.Save (Guide2, "guide2");
		ES2.Save (Guide3, "guide3");
		ES2.Save (Guide4, "guide4");
		ES2.Save (Guide5, "guide5");
		ES2.Save (Guide6, "guide6");
		ES2.Save (Guide7, "guide7");
		ES2.Save (Guide8, "guide8");
		ES2.Save (Guide9, "guide9");
		ES2.Save (pista1, "pista1");
		ES2.Save (pista2, "pista2");
		ES2.Save (pista3, "pista3");
		ES2.Save (pista4, "pista4");
		ES2.Save (pista5, "pista5");
		ES2.Save (pista6, "pista6");
		ES2.Save (pista7, "pista7");
		ES2.Save (pista8, "pista8");
		ES2.Save (pista9, "pista9");
		ES2.Save (pista10, "pista10");
		ES2.Save (pista11, "pista11");
		ES2.Save (pista12, "pista12");
		ES2.Save (pista13, "pista13");
		ES2.Save (pista14, "pista14");
		// The key differs from the field name. It has to stay the same in both methods for
		// existing saves to keep loading.
		ES2.Save (pistasEncontradas, "pistaencontrada");
		ES2.Save (_llaveentrada, "llaveentrada");
		// "puertauzon" is the key both methods use for _puertabuzon. Any change has to be made in
		// SaveGameStatus and LoadGameStatus together.
		ES2.Save (_puertabuzon, "puertauzon");
		ES2.Save (_llaveentradausada, "llaveentradausada");
		ES2.Save (_puertaaseo,"puertaaseo");
		ES2.Save (_puertalimpieza, "puertalimpieza");
		ES2.Save (_puertahab2, "puertahab2");
		ES2.Save (_destornillador,"destornillador");
		ES2.Save (_destornilladorusado, "destornilladorusado");
		ES2.Save (_llavehab1, "llavehab1");
		ES2.Save (_puertahab1,"puertahab1");
		ES2.Save (_maletin,"maletin");
		ES2.Save (_llaveaula, "llaveaula");
		ES2.Save (_puzlecajon, "puzlecajon");
		ES2.Save (_puzlecasita,"puzlecasita");
		ES2.Save (fantasma, "fantasma");
		ES2.Save (_almohada,"almohada");
		ES2.Save (_pomo,"pomo");
		ES2.Save (_pomoUsado, "pomousado");
		ES2.Save (_anzuelo, "anzuelo");
		ES2.Save (_llaveaulausada, "llaveaulausada");
		ES2.Save (_puertajuegos, "puertajuegos");
		ES2.Save (_tijeras, "tijeras");
		ES2.Save (_tijerasUsadas, "tijerasusadas");
		ES2.Save (_moneda, "moneda");
		ES2.Save (_monedaUsada, "monedausada");
		ES2.Save (_medallonvideo, "medallonvideo");
		ES2.Save (_medallonvideousado, "medallonvideousado");
		ES2.Save (_puzlevideo, "puzlevideo");
		ES2.Save (_ganzua,"ganzua");
		ES2.Save (_puertapatio, "puertapatio");
		ES2.Save (_llavecine, "llavecine");
		ES2.Save (_anzuelousado, "anzuelousado");
		ES2.Save (_llavecineusada, "llavecineusada");
		ES2.Save (_panelCine, "panelcine");
		ES2.Save (_llavedespacho, "llavedespacho");
		ES2.Save (_piezacajon1,"piezacajon1");
		ES2.Save (_piezacajon2, "piezacajon2");
		ES2.Save (_piezacajon3,"piezacajon3");
		ES2.Save (_piezacajon4, "piezacajon4");
		ES2.Save (_pieza1usada,"pieza1usada");
		ES2.Save (_pieza2usada,"pieza2usada");
		ES2.Save (_pieza3usada,"pieza3usada");
		ES2.Save (_pieza4usada,"pieza4usada");
		ES2.Save (_piezascolocadas,"piezascolocadas");
		ES2.Save (_panelaula, "panelaula");
		ES2.Save (_puzlebolas, "puzlebolas");
		// The film-roll flags use the shorter keys "rollo" and "rollousado", which LoadGameStatus
		// matches.
		ES2.Save (_rollopelicula,"rollo");
		ES2.Save (_rollopeliculausado,"rollousado");
		ES2.Save (_llavedespachousada,"llavedespachousada");
		ES2.Save (_puzlepuertacomedor,"puzlepuertacomedor");
		ES2.Save (_llaveprivada, "llaveprivada");
		ES2.Save (_puzletelf, "puzletelf");
		ES2.Save (_puzlereloj, "puzlereloj");
		ES2.Save (_llaverara, "llaverara");
		ES2.Save (_llaverarausada, "llaverarausada");
		ES2.Save (_puzlenevera, "puzlenevera");
		ES2.Save (_medallonnevera,"medallonnevera");
		ES2.Save (_medallonneverausado, "medallonneverausado");
		ES2.Save (_llaveprivadausada, "llaveprivadausada");
		ES2.Save (_puertacomedorcocina,"puertacomedorcocina");
		ES2.Save (subpistas,"subpistas");
		ES2.Save (_puzlecirculos, "puzlecirculos");
		ES2.Save (_martillo,"martillo");
		ES2.Save (_martillousado,"martillousado");
	ES2.Save (_panelprivada,"panelprivada");
		ES2.Save (_manivelacocina,"manivelacocina");
		ES2.Save (_manivelacocinaUsada,"manivelacocinausada");
		ES2.Save (_boton,"boton");
		ES2.Save (_botonusado, "botonusado");
		ES2.Save (_puzledespacho, "puzledespacho");		
	}
	/// <summary>
	/// Each value is overwritten only when its key exists. A first run with no saves keeps the
	/// Inspector values, and a save missing some keys leaves those fields unchanged. Order does not
	/// matter, since no value is computed from another. Values go through the pass-through
	/// properties, which set the same fields SaveGameStatus writes.
	/// </summary>
	public void LoadGameStatus(){
		if (ES2.Exists ("historia")) {
			historia = ES2.Load<bool> ("historia");
		}
		// Read here even though SaveGameStatus never writes it. Its stored value comes only from
		// OnLevelWasLoaded.
		if (ES2.Exists ("controlScenes")) {
			controlScenes = ES2.Load<int> ("controlScenes");
		}
		if (ES2.Exists ("guide1")) {
			Guide1 = ES2.Load<bool> ("guide1");
		}
		if (ES2.Exists ("guide2")) {
			Guide2 = ES2.Load<bool> ("guide2");
		}
		if (ES2.Exists ("guide3")) {
			Guide3 = ES2.Load<bool> ("guide3");
		}
		if (ES2.Exists ("guide4")) {
			Guide4 = ES2.Load<bool> ("guide4");
		}
		if (ES2.Exists ("guide5")) {
			Guide5 = ES2.Load<bool> ("guide5");
		}
		if (ES2.Exists ("guide6")) {
			Guide6 = ES2.Load<bool> ("guide6");
		}
		if (ES2.Exists ("guide7")) {
			Guide7 = ES2.Load<bool> ("guide7");
		}
		if (ES2.Exists ("guide8")) {
			Guide8 = ES2.Load<bool> ("guide8");
		}
		if (ES2.Exists ("guide9")) {
			Guide9 = ES2.Load<bool> ("guide9");
		}

		if (ES2.Exists ("nombrePistas")) {
			// Assigns the list returned by LoadList to the field instead of adding entries to the
			// current list.
			nombrePistas = ES2.LoadList<string> ("nombrePistas");
		}
		if (ES2.Exists ("pista1")) {
			pista1 = ES2.Load<bool> ("pista1");
		}
		if (ES2.Exists ("pista2")) {
			pista2 = ES2.Load<bool> ("pista2");
		}
		if (ES2.Exists ("pista3")) {
			pista3 = ES2.Load<bool> ("pista3");
		}
		if (ES2.Exists ("pista4")) {
			pista4 = ES2.Load<bool> ("pista4");
		}
		if (ES2.Exists ("pista5")) {
			pista5 = ES2.Load<bool> ("pista5");
		}
		if (ES2.Exists ("pista6")) {
			pista6 = ES2.Load<bool> ("pista6");
		}
		if (ES2.Exists ("pista7")) {
			pista7 = ES2.Load<bool> ("pista7");
		}
		if (ES2.Exists ("pista8")) {
			pista8 = ES2.Load<bool> ("pista8");
		}
		if (ES2.Exists ("pista9")) {
			pista9 = ES2.Load<bool> ("pista9");
		}
		if (ES2.Exists ("pista10")) {
			pista10 = ES2.Load<bool> ("pista10");
		}
		if (ES2.Exists ("pista11")) {
			pista11 = ES2.Load<bool> ("pista11");
		}
		if (ES2.Exists ("pista12")) {
			pista12 = ES2.Load<bool> ("pista12");
		}
		if (ES2.Exists ("pista13")) {
			pista13 = ES2.Load<bool> ("pista13");
		}
		if (ES2.Exists ("pista14")) {
			pista14 = ES2.Load<bool> ("pista14");
		}
		if (ES2.Exists ("pistaencontrada")) {
			// Read as an int, matching the int that SaveGameStatus writes under this same key.
			pistasEncontradas = ES2.Load<int> ("pistaencontrada");
		}
		if (ES2.Exists ("llaveentrada")) {
			LlaveEntrada = ES2.Load<bool> ("llaveentrada");
		}
		if (ES2.Exists ("puertauzon")) {
			PuertaBuzon = ES2.Load<bool> ("puertauzon");
		}
		if (ES2.Exists ("llaveentradausada")) {
			LlaveEntradaUsada = ES2.Load<bool> ("llaveentradausada");
		}
		if (ES2.Exists ("puertaaseo")) {
			PuertaAseo = ES2.Load<bool> ("puertaaseo");
		}
		if (ES2.Exists ("puertalimpieza")) {
			PuertaLimpieza = ES2.Load<bool> ("puertalimpieza");
		}
		if (ES2.Exists ("puertahab2")) {
			Puertahab2 = ES2.Load<bool> ("puertahab2");
		}
		if (ES2.Exists ("destornillador")) {
			Destornillador = ES2.Load<bool> ("destornillador");
		}
		if (ES2.Exists ("destornilladorusado")) {
			DestornilladorUsado = ES2.Load<bool> ("destornilladorusado");
		}
		if (ES2.Exists ("llavehab1")) {
			Llavehab1 = ES2.Load<bool> ("llavehab1");
		}
		if (ES2.Exists ("puertahab1")) {
			PuertaHab1 = ES2.Load<bool> ("puertahab1");
		}
		if (ES2.Exists ("maletin")) {
			Maletin = ES2.Load<bool> ("maletin");
		}
		if (ES2.Exists ("llaveaula")) {
			LlaveAula = ES2.Load<bool> ("llaveaula");
		}
		if (ES2.Exists ("puzlecajon")) {
			PuzleCajon = ES2.Load<bool> ("puzlecajon");
		}
		if (ES2.Exists ("puzlecasita")) {
			PuzleCasita = ES2.Load<bool> ("puzlecasita");
		}
		if (ES2.Exists ("fantasma")) {
			fantasma = ES2.Load<bool> ("fantasma");
		}
		if (ES2.Exists ("almohada")) {
			Almohada = ES2.Load<bool> ("almohada");
		}
		if (ES2.Exists ("pomo")) {
			Pomo = ES2.Load<bool> ("pomo");
		}
		if (ES2.Exists ("pomousado")) {
			PomoUsado = ES2.Load<bool> ("pomousado");
		}
		if (ES2.Exists ("anzuelo")) {
			Anzuelo = ES2.Load<bool> ("anzuelo");
		}
		if (ES2.Exists ("llaveaulausada")) {
			LlaveAulaUsada = ES2.Load<bool> ("llaveaulausada");
		}
		if (ES2.Exists ("puertajuegos")) {
			PuertaJuegos = ES2.Load<bool> ("puertajuegos");
		}
		if (ES2.Exists ("tijeras")) {
			Tijeras = ES2.Load<bool> ("tijeras");
		}
		if (ES2.Exists ("tijerasusadas")) {
			TijerasUsadas = ES2.Load<bool> ("tijerasusadas");
		}
		if (ES2.Exists ("moneda")) {
			Moneda = ES2.Load<bool> ("moneda");
		}
		if (ES2.Exists ("monedausada")) {
			MonedaUsada = ES2.Load<bool> ("monedausada");
		}
		if (ES2.Exists ("medallonvideo")) {
			MedallonVideo = ES2.Load<bool> ("medallonvideo");
		}
		if (ES2.Exists ("medallonvideousado")) {
			MedallonVideoUsado = ES2.Load<bool> ("medallonvideousado");
		}
		if (ES2.Exists ("puzlevideo")) {
			PuzleVideo = ES2.Load<bool> ("puzlevideo");
		}
		if (ES2.Exists ("ganzua")) {
			Ganzua = ES2.Load<bool> ("ganzua");
		}
		if (ES2.Exists ("puertapatio")) {
			PuertaPatio = ES2.Load<bool> ("puertapatio");
		}
		if (ES2.Exists ("llavecine")) {
			LlaveCine = ES2.Load<bool> ("llavecine");
		}
		if (ES2.Exists ("anzuelousado")) {
			AnzueloUsado = ES2.Load<bool> ("anzuelousado");
		}
		if (ES2.Exists ("llavecineusada")) {
			LlaveCineUsada = ES2.Load<bool> ("llavecineusada");
		}
		if (ES2.Exists ("panelcine")) {
			PanelCine = ES2.Load<bool> ("panelcine");
		}
		if (ES2.Exists ("llavedespacho")) {
			Llavedespacho = ES2.Load<bool> ("llavedespacho");
		}
		if (ES2.Exists ("piezacajon1")) {
			Piezacajon1 = ES2.Load<bool> ("piezacajon1");
		}
		if (ES2.Exists ("piezacajon2")) {
			Piezacajon2 = ES2.Load<bool> ("piezacajon2");
		}
		if (ES2.Exists ("piezacajon3")) {
			Piezacajon3 = ES2.Load<bool> ("piezacajon3");
		}
		if (ES2.Exists ("piezacajon4")) {
			Piezacajon4 = ES2.Load<bool> ("piezacajon4");
		}
		if (ES2.Exists ("pieza1usada")) {
			Pieza1Usada = ES2.Load<bool> ("pieza1usada");
		}
		if (ES2.Exists ("pieza2usada")) {
			Pieza2Usada = ES2.Load<bool> ("pieza2usada");
		}
		if (ES2.Exists ("pieza3usada")) {
			Pieza3Usada = ES2.Load<bool> ("pieza3usada");
		}
		if (ES2.Exists ("pieza4usada")) {
			Pieza4Usada = ES2.Load<bool> ("pieza4usada");
		}
		if (ES2.Exists ("piezascolocadas")) {
			PiezasColocadas = ES2.Load<int> ("piezascolocadas");
		}
		if (ES2.Exists ("panelaula")) {
			PanelAula = ES2.Load<bool> ("panelaula");
		}
		if (ES2.Exists ("puzlebolas")) {
			PuzleBolas = ES2.Load<bool> ("puzlebolas");
		}
		if (ES2.Exists ("rollo")) {
			Rollopelicula = ES2.Load<bool> ("rollo");
		}
		if (ES2.Exists ("rollousado")) {
			RolloPeliculaUsado = ES2.Load<bool> ("rollousado");
		}
		if (ES2.Exists ("llavedespachousada")) {
			LlaveDespachoUsada = ES2.Load<bool> ("llavedespachousada");
		}
		if (ES2.Exists ("puzlepuertacomedor")) {
			PuzlePuertaComedor = ES2.Load<bool> ("puzlepuertacomedor");
		}
		if (ES2.Exists ("llaveprivada")) {
			Llaveprivada = ES2.Load<bool> ("llaveprivada");
		}
		if (ES2.Exists ("puzletelf")) {
			Puzletelf = ES2.Load<bool> ("puzletelf");
		}
		if (ES2.Exists ("puzlereloj")) {
			PuzleReloj = ES2.Load<bool> ("puzlereloj");
		}
		if (ES2.Exists ("llaverara")) {
			LlaveRara = ES2.Load<bool> ("llaverara");
		}
		if (ES2.Exists ("llaverarausada")) {
			LlaveRaraUsada = ES2.Load<bool> ("llaverarausada");
		}
		if (ES2.Exists ("puzlenevera")) {
			PuzleNevera = ES2.Load<bool> ("puzlenevera");
		}
		if (ES2.Exists ("medallonnevera")) {
			MedallonNevera = ES2.Load<bool> ("medallonnevera");
		}
		if (ES2.Exists ("medallonneverausado")) {
			MedallonNeveraUsado = ES2.Load<bool> ("medallonneverausado");
		}
		if (ES2.Exists ("llaveprivadausada")) {
			LlavePrivadaUsada = ES2.Load<bool> ("llaveprivadausada");
		}
		if (ES2.Exists ("puertacomedorcocina")) {
			PuertaComedorCocina = ES2.Load<bool> ("puertacomedorcocina");
		}
		// An Extras value read among the progress flags. Its position has no effect, because each
		// key is loaded on its own.
		if (ES2.Exists ("subpistas")) {
			subpistas = ES2.Load<int> ("subpistas");
		}
		if (ES2.Exists ("puzlecirculos")) {
			PuzleCirculos = ES2.Load<bool> ("puzlecirculos");
		}
		if (ES2.Exists ("martillo")) {
			Martillo = ES2.Load<bool> ("martillo");
		}
		if (ES2.Exists ("martillousado")) {
			MartilloUsado = ES2.Load<bool> ("martillousado");
		}
		if (ES2.Exists ("panelprivada")) {
			PanelPrivada = ES2.Load<bool> ("panelprivada");
		}
		if (ES2.Exists ("manivelacocina")) {
			ManivelaCocina = ES2.Load<bool> ("manivelacocina");
		}
		if (ES2.Exists ("manivelacocinausada")) {
			ManivelaCocinaUsada = ES2.Load<bool> ("manivelacocinausada");
		}
		if (ES2.Exists ("boton")) {
			Boton = ES2.Load<bool> ("boton");
		}
		if (ES2.Exists ("botonusado")) {
			BotonUsado = ES2.Load<bool> ("botonusado");
		}
		// The last value read. A new persisted value needs a field, a property, a save line and a
		// matching load line here, all using the same key string.
		if (ES2.Exists ("puzledespacho")) {
			PuzleDespacho = ES2.Load<bool> ("puzledespacho");
		}


	}
	#endregion

}
