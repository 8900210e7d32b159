/*
 * Drives the main menu: both the start button's label and the scene it opens depend on
 * gc.historia, read from the GameController instance taken in Awake. When gc.historia is set,
 * ButtonStart maps gc.controlScenes to a scene name and loads it with Application.LoadLevel;
 * otherwise it loads Intro1. The options panel slides in and out with DOTween, while the static
 * optionsOnFire flag records whether it is open, so other code can read it without a reference to
 * this component. Start initializes GoogleMobileAd before setting the label text.
 */
using DG.Tweening;
using I2.Loc;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class ControlMenu : MonoBehaviour
{

    /// <summary>
    /// Cached in Awake so that Start, UpdateText and ButtonStart can read historia and
    /// controlScenes; Unity runs Awake before Start, so the field is assigned before UpdateText
    /// first reads it.
    /// </summary>
    GameController gc;
    public TextMeshPro textBotonStart;
    public GameObject panelOptions;

    /// <summary>
    /// Static, so the value is shared by every instance and outlives scene loads; it turns true as
    /// the panel starts moving in and false as it starts moving out, not when the tweens finish.
    /// </summary>
    public static bool optionsOnFire = false;

    void Awake()
    {
        // Takes the controller from GameController's static _controller field rather than
        // searching the scene for it.
        gc = GameController._controller;
    }

    void Start()
    {
        GoogleMobileAd.Init();
        // Sets the label once at startup; being public, it can be called again by other code after
        // gc.historia changes to refresh the label.
        UpdateText();
    }

    /// <summary>
    /// Picks the localized term through the I2 LocalizationManager: Continue when gc.historia is
    /// true, Start when it is false.
    /// </summary>
    public void UpdateText()
    {
        if(!gc.historia)
        {
            textBotonStart.text = LocalizationManager.GetTermTranslation("Start");
        }
        else if (gc.historia)
        {
            textBotonStart.text = LocalizationManager.GetTermTranslation("Continue");
        }
    }


    void Options()
    {
		optionsOnFire = true;
		// Tweens only the panel's world Y to 0 over 0.5 seconds at constant speed, leaving X and Z
		// unchanged.
		panelOptions.transform.DOMoveY(0.0f, 0.5f).SetEase(Ease.Linear);
	}

	void CerrarOpciones()
	{
		optionsOnFire = false;
		// Reverses Options by tweening the panel back to Y 1920 over the same 0.5 seconds with the
		// same linear ease.
		panelOptions.transform.DOMoveY(1920.0f, 0.5f).SetEase(Ease.Linear);
	}

    void OtherGames()
    {
        string url = "https://play.google.com/store/apps/dev?id=DEVELOPER_ID";
        // Application.OpenURL hands the address to the platform, which opens it in the browser or
        // store app outside the game.
        Application.OpenURL(url);
    }
    /// <summary>
    /// Without gc.historia, this always starts from Intro1. With it, gc.controlScenes selects the
    /// scene: 1 loads EntradaCasa and each value from 10 to 62 maps to one scene, for example 14
    /// loads pasillo. Any other value, such as 0 or 2 through 9, matches no branch, so nothing
    /// loads and the menu stays on screen.
    /// </summary>
    void ButtonStart()
    {
        if (!gc.historia)
        {
            // Application.LoadLevel loads by scene name, so each string here has to match a scene
            // included in the build settings.
            Application.LoadLevel("Intro1");
        }
        else if (gc.historia)
        {
            // The numbers are checked one after another and each appears only once, so a single
            // press loads at most one scene.
            if (gc.controlScenes == 1)
            {
                Application.LoadLevel("EntradaCasa");
            }
            else if(gc.controlScenes == 10)
            {
                Application.LoadLevel("Subbuzon");
            }
            else if(gc.controlScenes == 11)
            {
                Application.LoadLevel("hall");
            }
            else if(gc.controlScenes == 12)
            {
                Application.LoadLevel("aseo");
            }
            else if (gc.controlScenes == 13)
            {
                Application.LoadLevel("subaseo");
            }
            else if (gc.controlScenes == 14)
            {
                Application.LoadLevel("pasillo");
            }
            else if (gc.controlScenes == 15)
            {
                Application.LoadLevel("pasillo2");
            }
            else if (gc.controlScenes == 16)
            {
                Application.LoadLevel("limpieza");
            }
            else if (gc.controlScenes == 17)
            {
                Application.LoadLevel("hab2");
            }
            else if (gc.controlScenes == 18)
            {
                Application.LoadLevel("SubPuzleCajon");
            }
            else if (gc.controlScenes == 19)
            {
                Application.LoadLevel("SubMaletin");
            }
            else if (gc.controlScenes == 20)
            {
                Application.LoadLevel("SubMaletinAbierto");
            }
            else if (gc.controlScenes == 21)
            {
                Application.LoadLevel("SubCajonAbierto");
            }
            else if (gc.controlScenes == 22)
            {
                Application.LoadLevel("SubCasita");
            }
            else if (gc.controlScenes == 23)
            {
                Application.LoadLevel("hab1");
            }
            else if (gc.controlScenes == 24)
            {
                Application.LoadLevel("rellano");
            }
            else if (gc.controlScenes == 25)
            {
                Application.LoadLevel("hall2");
            }
            else if (gc.controlScenes == 26)
            {
                Application.LoadLevel("SubCuadroPasillo");
            }
            else if (gc.controlScenes == 27)
            {
                Application.LoadLevel("SubCuadroPasillo2");
            }
            else if (gc.controlScenes == 28)
            {
                Application.LoadLevel("SubAlmohada");
            }
            else if (gc.controlScenes == 29)
            {
                Application.LoadLevel("SubArmario");
            }
            else if (gc.controlScenes == 30)
            {
                Application.LoadLevel("SalaJuegos");
            }
            else if (gc.controlScenes == 31)
            {
                Application.LoadLevel("aula");
            }
            else if (gc.controlScenes == 32)
            {
                Application.LoadLevel("SubPuzleVideo");
            }
            else if (gc.controlScenes == 33)
            {
                Application.LoadLevel("SubMaquinaBolas");
            }
            else if (gc.controlScenes == 34)
            {
                Application.LoadLevel("patio");
            }
            else if (gc.controlScenes == 35)
            {
                Application.LoadLevel("Subdesague");
            }
            else if (gc.controlScenes == 36)
            {
                Application.LoadLevel("Cine");
            }
            else if (gc.controlScenes == 37)
            {
                Application.LoadLevel("Subproyector");
            }
            else if (gc.controlScenes == 38)
            {
                Application.LoadLevel("SubCuadroCine");
            }
            else if (gc.controlScenes == 39)
            {
                Application.LoadLevel("Subcuadroletras");
            }
            else if (gc.controlScenes == 40)
            {
                Application.LoadLevel("Subclaveacceso");
            }
            else if (gc.controlScenes == 41)
            {
                Application.LoadLevel("Subpuzlepuntos");
            }
            else if (gc.controlScenes == 42)
            {
                Application.LoadLevel("director");
            }
            else if (gc.controlScenes == 43)
            {
                Application.LoadLevel("Subpuzlecomedor");
            }
            else if (gc.controlScenes == 44)
            {
                Application.LoadLevel("Comedor");
            }
            else if (gc.controlScenes == 45)
            {
                Application.LoadLevel("Subplato");
            }
            else if (gc.controlScenes == 46)
            {
                Application.LoadLevel("Subtelf");
            }
            else if (gc.controlScenes == 47)
            {
                Application.LoadLevel("Subreloj");
            }
            else if (gc.controlScenes == 48)
            {
                Application.LoadLevel("Subbigben");
            }
            else if (gc.controlScenes == 49)
            {
                Application.LoadLevel("Subcamion");
            }
            else if (gc.controlScenes == 50)
            {
                Application.LoadLevel("Subcocina");
            }
            else if (gc.controlScenes == 51)
            {
                Application.LoadLevel("Subnevera");
            }
            else if (gc.controlScenes == 52)
            {
                Application.LoadLevel("SubArmarioDespacho");
            }
            else if (gc.controlScenes == 53)
            {
                Application.LoadLevel("habprivada");
            }
            else if (gc.controlScenes == 54)
            {
                Application.LoadLevel("SubPuzleCirculos");
            }
            else if (gc.controlScenes == 55)
            {
                Application.LoadLevel("SubAzulejos");
            }
            else if (gc.controlScenes == 56)
            {
                Application.LoadLevel("SubInformativa");
            }
            else if (gc.controlScenes == 57)
            {
                Application.LoadLevel("SubAccesoExp");
            }
            else if (gc.controlScenes == 58)
            {
                Application.LoadLevel("SalaOperaciones");
            }
            else if (gc.controlScenes == 59)
            {
                Application.LoadLevel("Subpc");
            }
            else if (gc.controlScenes == 60)
            {
                Application.LoadLevel("SubCajonCocina");
            }
            else if (gc.controlScenes == 61)
            {
                Application.LoadLevel("Subcofredespacho");
            }
            else if (gc.controlScenes == 62)
            {
                Application.LoadLevel("Subinteriorcofre");
            }
        }
    }

    void Facebook()
    {
    }

    void Twitter()
    {
    }
    
    
}
