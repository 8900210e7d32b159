/*
 * Loops for as long as the object runs its coroutines, requesting an interstitial ad every 190
 * seconds.
 */
using UnityEngine;
using System.Collections;


public class adsdispatcher : MonoBehaviour
{
	void Start ()
	{
		StartCoroutine(dispatch());
	}

  IEnumerator dispatch() {
	while(true){
		  yield return new WaitForSeconds(190f);
		  GoogleMobileAd.StartInterstitialAd();

	}
  }
}
