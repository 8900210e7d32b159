using UnityEngine;

public class blinkAlpha : MonoBehaviour {

	private tk2dSprite cuchillo;
	public float cantidadMov = 1.0f; // cantidad de movimiento senoidal
	public float speedAlpha = 2.0f; // velocidad
	public float center = 1.0f; // punto donde se centra el valor seno (la media)
	

	void Start () {

		cuchillo = gameObject.GetComponent<tk2dSprite> (); 

	}
	
	
	void Update () {
		// Alpha is cantidadMov*cos(time*speedAlpha)+center; with the defaults it ranges from 0 to
		// 2, and anything above 1 shows as fully opaque.
		cuchillo.color = new Color(1f, 1f, 1f,cantidadMov * Mathf.Cos(Time.time * speedAlpha) + center);

	}

}
