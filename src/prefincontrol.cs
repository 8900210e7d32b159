/*
 * On start, shows the localized "prefin" term through the static GuiaController.ShowGuide.
 */
using UnityEngine;
using I2.Loc;

public class prefincontrol : MonoBehaviour {

	void Start(){


		GuiaController.ShowGuide (LocalizationManager.GetTermTranslation ("prefin"));

	}
}
