/*
 * Shows and hides a guide character with a hint line, and posts one of three random localized
 * hints to the scroll's text. Each call finds its objects again by name or tag, so they must exist
 * in the loaded scene.
 */
using UnityEngine;
using TMPro;

public static class GuiaController {


	public static void ShowGuide(string hint)
	{
		GameObject Guia = GameObject.Find("Personaje").gameObject;
		Transform pos= Guia.GetComponent<Transform>();
		// Showing and hiding only change the character's local height: 80 to show and 2500 to
		// hide.
		pos.localPosition = new Vector3(0,80,-4);

		TextMeshPro texto = GameObject.Find("pista").GetComponent<TextMeshPro>();
		texto.text = hint;
				
	}
	public static void CloseGuide()
	{
		GameObject Guia = GameObject.Find("Personaje").gameObject;
		Transform pos = Guia.GetComponent<Transform>();
		pos.localPosition = new Vector3(0,2500,-4);
	}

	public static void ShowRamonHint()
	{
		TextController tc = GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();

		InventoryController inv = GameObject.Find("InventarioMaster").GetComponent<InventoryController>();
		// Turning the highlight off here lets the inventory's next Update clear the item name
		// shown over the scroll.
		inv.activateHighLight = false;
		inv.Resplandor.enabled = false;
		

		// Integer Random.Range excludes the upper bound, so number is 0, 1 or 2 and each case is
		// reachable.
		int number = Random.Range(0, 3);
		switch(number)
		{

		case 0:
		
			tc.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd1"));
			break;
		case 1:
			tc.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rn2"));
			break;
		case 2:
			tc.ShowHints(I2.Loc.LocalizationManager.GetTermTranslation("rnd3"));
			break;

		}

	}
}
