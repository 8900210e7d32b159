using UnityEngine;

/// <summary>
/// Full-screen GUITexture fader. It fades in when the scene starts, and setting fadedNow fades to
/// black and then loads sceneToChange.
/// </summary>
public class Transition : MonoBehaviour
{
	public bool faded;
	public string sceneToChange;
	public float fadeSpeed = 1.5f;          // Speed that the screen fades to and from black.
	public bool sceneStarting = true;      // Whether or not the scene is still fading in.
	public bool fadedNow = true;
	
	
	
	/// <summary>
	/// 30 pixels more than the screen on each axis, so the right and top edges are covered too.
	/// </summary>
	void Awake ()
	{
		// The texture fills the whole screen.

		GetComponent<GUITexture>().pixelInset = new Rect(0f,0f,Screen.width+30,Screen.height+30);
	}
	
	
	void Update ()
	{
		// If the scene is starting...
		if(sceneStarting)
		// ... call the StartScene function.
			StartScene();

		if(fadedNow){
			EndScene();
		}

	}
	
	
	void FadeToClear ()
	{
		// Lerp the colour of the texture between itself and transparent.
		GetComponent<GUITexture>().color = Color.Lerp(GetComponent<GUITexture>().color, Color.clear, fadeSpeed * Time.deltaTime);
	}
	
	
	void FadeToBlack ()
	{
		// Lerp the colour of the texture between itself and black.
		GetComponent<GUITexture>().color = Color.Lerp(GetComponent<GUITexture>().color, Color.black, fadeSpeed * Time.deltaTime);
	}
	
	
	void StartScene ()
	{
		// Fade the texture to clear.
		FadeToClear ();
		
		// If the texture is almost clear...
		if(GetComponent<GUITexture>().color.a <= 0.15f)
		{
			// ... set the colour to clear and disable the GUITexture.
			GetComponent<GUITexture>().color = Color.clear;
			GetComponent<GUITexture>().enabled = false;
			
			// The scene is no longer starting.
			sceneStarting = false;
		}
		// While fading in, any fade-out request is dropped each frame.
		if(sceneStarting == true){
			fadedNow = false;
			faded = false;
		}

	}
	
	
	public void EndScene ()
	{

		// Make sure the texture rect is active.
		GetComponent<GUITexture>().enabled = true;

		// Start fading towards black.
		FadeToBlack ();
		
		// If the screen is almost black...
		if(GetComponent<GUITexture>().color.a >= 0.75f)
			// ... load the target scene.
			Application.LoadLevel (sceneToChange);
	}
}
