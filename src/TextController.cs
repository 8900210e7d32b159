/*
 * Puts a hint on the scroll and hides it after TimeToClose seconds. While inUse is true, a new
 * call replaces the text but starts no new timer, so the first timer still closes the hint.
 */
using UnityEngine;
using System.Collections;
using TMPro;

public class TextController : MonoBehaviour {

	public TextMeshPro hints;
	public float TimeToClose;
	private SpriteRenderer backgroundHint;
	public bool inUse;

		void Start(){
			backgroundHint = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<SpriteRenderer>();

		}

		public void ShowHints(string pista){
			hints.text = pista;

		if (inUse == false) {

						backgroundHint.enabled = true;


						StopCoroutine( Close ());
						StartCoroutine (Close ());
				}

		inUse = true;
		}
	
		IEnumerator Close(){


			yield return new WaitForSeconds(TimeToClose);
			backgroundHint.enabled = false;

		hints.text = string.Empty;
		inUse = false;
	
		}



}
