/*
 * Sets one of four color flags while a matching object is inside this object's trigger, and clears
 * it when that object leaves. This object's name decides which flag can change, with two names per
 * color. The other object's name decides whether it counts, with two names per color. Any other
 * pairing leaves every flag as it is.
 */
using UnityEngine;

public class Azultest : MonoBehaviour {

	public bool azul = false;
	public bool lila = false;
	public bool amarillo = false;
	public bool verde = false;

	void OnTriggerEnter(Collider other) {
		if(gameObject.name == "Azul1" || gameObject.name == "Azul2"){
			if(other.name == "p2" || other.name == "p4"){
				azul = true;
			}
		}
		if(gameObject.name =="lila1" || gameObject.name == "lila2"){
			if(other.name == "p6" || other.name == "p7"){
				lila = true;
			}
		}
		if(gameObject.name =="amarillo1" || gameObject.name == "amarillo2"){
			if(other.name == "p1" || other.name == "p8"){
				amarillo = true;
			}
		}
		if(gameObject.name == "verde1" || gameObject.name == "verde2"){
			if(other.name == "p5" || other.name == "p3"){
				verde = true;
			}
		}
		
	}

	/// <summary>
	/// Uses the same name pairs as OnTriggerEnter, so a flag goes back to false as soon as either
	/// matching object leaves.
	/// </summary>
	void OnTriggerExit(Collider other) {
		if(gameObject.name == "Azul1" || gameObject.name == "Azul2"){
			if(other.name == "p2" || other.name == "p4"){
				azul = false;
			}
		}
		if(gameObject.name =="lila1" || gameObject.name == "lila2"){
			if(other.name == "p6" || other.name == "p7"){
				lila = false;
			}	
		}
		if(gameObject.name =="amarillo1" || gameObject.name == "amarillo2"){
			if(other.name == "p1" || other.name == "p8"){
				amarillo = false;
			}
		}
		if(gameObject.name == "verde1" || gameObject.name == "verde2"){
			if(other.name == "p5" || other.name == "p3"){
				verde = false;
			}
		}
	}
}
