/*
 * Caches the scene fader and the game controller at start; ChangeScene sets the story flag, saves
 * game status, then gives the target scene to the fader and raises its fadedNow flag.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Intro3 : MonoBehaviour {

	public string scene;
	private Transition tr;
	private GameController gc;


	void Start()
	{

		if (tr == null) 
		{
			tr = GameObject.FindGameObjectWithTag ("Fader").GetComponent<Transition>();
		}
		if (gc == null) 
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		
	}
	public void ChangeScene()
	{
		gc.historia = true;
		gc.SaveGameStatus();
		tr.sceneToChange = scene;
		tr.fadedNow = true;
	}
	
	
	
}
