/*
 * Shows the localized term named by key on the hint scroll, using the TextController found in
 * Awake.
 */
using UnityEngine;
using I2.Loc;

public class ShowText : MonoBehaviour {


	public string key;
	private TextController hintController;

	void Awake(){

		if (hintController == null) {
			hintController = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
		}
	}

	void showText(){
		hintController.ShowHints (LocalizationManager.GetTermTranslation (key));
	}

}
