using UnityEngine;

public class touchzone : MonoBehaviour {

	private tk2dSprite zone;
	public float cantidadMov = 1.0f; // cantidad de movimiento senoidal
	public float speedAlpha = 2.0f; // velocidad
	public float center = 1.0f; // punto donde se centra el valor seno (la media)

	void Start () {

		zone = gameObject.GetComponent<tk2dSprite> (); 

	}
	
	
	void FixedUpdate () {

		// Alpha follows the same cosine pulse as blinkAlpha; with the defaults it swings from 0 to
		// 2 and repeats every pi seconds.
		zone.color = new Color(253F/255F, 255F/255F, 137F/255F,cantidadMov * Mathf.Cos(Time.time * speedAlpha) + center);
	}
}
