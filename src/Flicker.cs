using UnityEngine;

/// <summary>
/// Drives the intensity of the Light on this object with Perlin noise between minIntensity and
/// maxIntensity.
/// </summary>
public class Flicker : MonoBehaviour {
 
	float random;

	public float minIntensity;
	public float maxIntensity;
	public float noise = 200.0f;
	public float speed = 2.0f;
 
	// Use this for initialization
	void Start () {
		// A random row in the noise field per instance keeps lights from flickering in step.
		random = Random.Range(0.0f,  noise);
	}
 
	// Update is called once per frame
	void Update () {
		// PerlinNoise gives roughly 0 to 1; speed scales how fast time moves through the row, so 2
		// moves twice as fast as 1.
		float noiseLevel = Mathf.PerlinNoise(random,  Time.time * speed);  
		// Lerp clamps its factor, so the intensity stays between the two limits, for example 0.5
		// with limits 1 and 3 gives 2.
		GetComponent<Light>().intensity = Mathf.Lerp(minIntensity, maxIntensity, noiseLevel);
 	}
}
