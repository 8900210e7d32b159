/*
 * Drives a hint book that pages through sprites, with page 0 set in the Inspector followed by one
 * page per hint name held by the GameController. Each OnEnable rebuilds the pages, restores the
 * page from PlayerPrefs or jumps to the newest hint, and dims the arrow buttons at either end.
 * Update shows the current page and shows or clears the photo clips.
 */
using UnityEngine;
using System.Collections.Generic;

public class ManagerHints : MonoBehaviour {

	public int pistasEncontradas;
	public int CurrentSelected;
	private static ManagerHints bookController;
	public List<Sprite> hintSprite = new List<Sprite> ();
	public SpriteRenderer CurrentItem;

	public GameObject chico1;
	public GameObject chico2;
	public GameObject chico3;
	public GameObject cl1;
	public GameObject cl2;
	public GameObject cl3;
	
	public tk2dSprite botonDerecha;
	public tk2dSprite botoizquierda;
	
	private GameController gc;
	

	void OnEnable()
	{
		if (gc == null) 
		{
			gc = GameObject.Find("GameController").GetComponent<GameController>();
		}
		pistasEncontradas = gc.nombrePistas.Count;

		// With zero or one hint there is nowhere to page to, so both arrows start dimmed.
		if (pistasEncontradas == 1 || pistasEncontradas == 0) {
			
			botonDerecha.color = new Color(1f,1f,1f,0.5f);
			botoizquierda.color = new Color(1f,1f,1f,0.5f);
		}
		LoadBook ();
		
		if (PlayerPrefs.HasKey ("current")) 
		{
			
			CurrentSelected = PlayerPrefs.GetInt ("current");
			
		}

		// A recent hint overrides the stored page; the newest page's index equals
		// gc.pistasEncontradas.
		if (gc.PistaReciente) {

				CurrentSelected = gc.pistasEncontradas;
				PlayerPrefs.SetInt ("current",CurrentSelected);

	
		}
		
		AlphaButtons ();
		
	}

	// Update is called once per frame
	void Update () {

		CurrentItem.sprite = hintSprite [CurrentSelected];

		// Clips whose hint flag is set are white only on the photo page and transparent on every
		// other page.
		if (CurrentItem.sprite.name == "Libro_pistas_hueco_fotos") {

			
			if(gc.pista11)
			{
				cl1.GetComponent<SpriteRenderer> ().color = Color.white;
			}

			if(gc.pista12)
			{
				cl2.GetComponent<SpriteRenderer> ().color = Color.white;
			}

			if(gc.pista10)
			{
				cl3.GetComponent<SpriteRenderer> ().color = Color.white;
			}

		} else {

			if(gc.pista11)
			{
				cl1.GetComponent<SpriteRenderer> ().color = Color.clear;
			}
			
			if(gc.pista12)
			{
				cl2.GetComponent<SpriteRenderer> ().color = Color.clear;
			}
			
			if(gc.pista10)
			{
				cl3.GetComponent<SpriteRenderer> ().color = Color.clear;
			}

		}



	}
	


	
	public void SelectObject()
	{
		// Paging runs from 1 to gc.pistasEncontradas, and the arrows never reach page 0. Example:
		// with 3 hints, SelectObject does nothing on page 3 and atrasPista moves to page 2.
		if (CurrentSelected != gc.pistasEncontradas) {
			CurrentSelected++;
			PlayerPrefs.SetInt ("current",CurrentSelected);
			AlphaButtons ();

		}


		
	}
	public void atrasPista()
	{
		if (CurrentSelected > 1 && gc.pistasEncontradas != 0) {
			CurrentSelected--;
			PlayerPrefs.SetInt ("current",CurrentSelected);
			AlphaButtons ();
			
		}

		
	}

	void AlphaButtons()
	{
		
		// Half alpha marks an arrow that cannot move any further.
		if (gc.pistasEncontradas != 0) {
			
			if (CurrentSelected == 1) {
				botoizquierda.color = new Color(1f,1f,1f,0.5f);
			} else {
				botoizquierda.color = new Color(1f,1f,1f,1f);
				
			}
			
			if (CurrentSelected == gc.pistasEncontradas) {
				botonDerecha.color = new Color(1f,1f,1f,0.5f);
			} else {
				botonDerecha.color = new Color(1f,1f,1f,1f);
			}
			
		} else {
			botoizquierda.color = new Color(1f,1f,1f,0.5f);
			botonDerecha.color = new Color(1f,1f,1f,0.5f);
		}
		
	}

	/// <summary>
	/// Needs at least one sprite in hintSprite, since RemoveRange(1, Count - 1) throws on an empty
	/// list; a hint name with no sprite under Resources adds a null page.
	/// </summary>
	public void LoadBook()
	{


		// The found hints are loaded again on every enable after the Inspector's page 0, so a hint
		// found since the last opening gets its own page.
		hintSprite.RemoveRange (1, hintSprite.Count - 1);
		foreach (string s in gc.nombrePistas) {
			
			hintSprite.Add (Resources.Load<Sprite> (s));
			
		}
		pistasEncontradas = gc.nombrePistas.Count;

		if (gc.pista10 && cl3 == null) {
			// Each clip is created once, the first time the book opens with its hint flag set, and
			// is reused by later openings. While the flag is unset Update leaves cl1..cl3 untouched.
			GameObject clip3 = (GameObject)Instantiate (chico3);
			// Parenting the clip under the book makes it follow the book's transform and active
			// state.
			clip3.transform.parent= this.transform;
			cl3= clip3;
		}

		if (gc.pista11 && cl1 == null) {
			GameObject clip1 = (GameObject)Instantiate (chico1);
			clip1.transform.parent= this.transform;
			cl1 = clip1;
		}

		if (gc.pista12 && cl2 == null) {
			GameObject clip2 = (GameObject)Instantiate (chico2);
			clip2.transform.parent= this.transform;
			cl2= clip2;
		}

	

	}//LoadBook
	

	
}
