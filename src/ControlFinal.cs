using UnityEngine;

public class ControlFinal : MonoBehaviour {
	
	GameController gc;

	// Use this for initialization
	void Start () {
		
		
		if(gc==null)
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		
		// Shows Guide7 while that guide flag is still false.
		if(!gc.Guide7)
		{
			GuiaController.ShowGuide(I2.Loc.LocalizationManager.GetTermTranslation("Guide7"));
		}
	}
}
