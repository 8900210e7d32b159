using UnityEngine;

public class ControlFinal : MonoBehaviour {
	
	GameController gc;

	// Use this for initialization
	void Start () {
		
		
		if(gc==null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		
		// Shows Guide7 while that guide flag is still false, then marks it seen and saves.
		if(!gc.Guide7)
		{
			GuiaController.ShowGuide(I2.Loc.LocalizationManager.GetTermTranslation("Guide7"));
			gc.Guide7 = true;
			gc.SaveGameStatus();
		}
	}
}
