/*
 * Provides handlers that each pass one fixed store address to Application.OpenURL, one method per
 * game. Volver instead goes back to the menu scene.
 */
using UnityEngine;

public class othergamescontroller : MonoBehaviour {

	
	private void Volver () {
		// The scene is loaded by the name it has in the build settings.
		Application.LoadLevel("Menu");
	}
	
	
	
	
	private void BlocksQuiz () {
		
		// Each handler builds its own address string, so changing one game's link touches only its
		// own method.
		string publicacion = "https://play.google.com/store/apps/details?id=com.pelratra.blockquiz&hl=es";
		
		Application.OpenURL(publicacion);
		
	}
	
	
	
	private void LostTown () {
		
		string publicacion = "https://play.google.com/store/apps/details?id=com.pelratra.losttown&hl=es";
		
		Application.OpenURL(publicacion);
		
	}
	
	
	
	
	private void Chronos () {
		
		string publicacion = "https://play.google.com/store/apps/details?id=com.pelratra.chronosmission&hl=es";
		
		Application.OpenURL(publicacion);
		
	}
	
	
	private void DreamBox () {
		
		string publicacion = "https://play.google.com/store/apps/details?id=com.pelratra.dreambox&hl=es";
		
		Application.OpenURL(publicacion);
		
	}

	private void Button () {
		
		string publicacion = "https://play.google.com/store/apps/details?id=com.pelratra.buttons&hl=es";
		
		Application.OpenURL(publicacion);
		
	}
	private void SkullIsland () {
		
		string publicacion = "https://play.google.com/store/apps/details?id=com.pelratra.skullisland&hl=es";
		
		Application.OpenURL(publicacion);
		
	}
	

}
