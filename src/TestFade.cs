using UnityEngine;

/// <summary>
/// Same fade loop as Transition, but it drives a SpriteRenderer and loads no scene.
/// </summary>
public class TestFade : MonoBehaviour {

	public bool faded;
	public bool ahora;
	public float fadeSpeed = 1.5f;          // Speed that the screen fades to and from black.
	public bool sceneStarting = true;      // Whether or not the scene is still fading in.
	public bool fadedNow = true;

	void Awake (){

	}
	
	
	void Update ()
	{

		// Both flags can be true in one frame; StartScene clears fadedNow while fading in, so the
		// fade-in wins.
		if (sceneStarting)
		{
			StartScene();
		}

		if(fadedNow){
			EndScene();
		}

	}
	
	
	/// <summary>
	/// Each frame covers a fraction fadeSpeed*deltaTime of the remaining distance, e.g. 1.5*0.016 ≈
	/// 0.024, so the fade slows as it nears the target.
	/// </summary>
	void FadeToClear ()
	{
		// Lerp the colour of the texture between itself and transparent.
		gameObject.GetComponent<SpriteRenderer>().color = Color.Lerp(gameObject.GetComponent<SpriteRenderer>().color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	
	
	void FadeToBlack ()
	{
		// Lerp the colour of the texture between itself and black.
		gameObject.GetComponent<SpriteRenderer>().color = Color.Lerp(gameObject.GetComponent<SpriteRenderer>().color, Color.black, fadeSpeed * Time.deltaTime);
	}
	
	
	void StartScene ()
	{
		// Fade the texture to clear.
		FadeToClear ();
		
		// If the texture is almost clear...
		if(gameObject.GetComponent<SpriteRenderer>().color.a <= 0.15f)
		{
			// The scene is no longer starting.
			sceneStarting = false;
		}
		if(sceneStarting == true){
			fadedNow = false;
			faded = false;
		}

	}
	
	
	public void EndScene ()
	{
		// Make sure the texture rect is active.
		gameObject.GetComponent<SpriteRenderer>().enabled = true;

		// Start fading towards black.
		FadeToBlack ();
		


		// If the screen is almost black...
		if(gameObject.GetComponent<SpriteRenderer>().color.a >= 0.99f)
		{	
			// Once almost black, the collider is enabled and fade-in starts again, which then
			// clears fadedNow.
			gameObject.GetComponent<BoxCollider2D>().enabled = true;
			   FadeIn();
			
			
		}
	}

	void FadeIn(){
		sceneStarting = true;

	}

	public void FadeOut(){
		fadedNow = true;
	}


}
