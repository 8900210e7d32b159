using UnityEngine;

/// <summary>
/// On the guide object "Personaje": a tap on it parks the guide out of view.
/// </summary>
public class CerrarGuia : MonoBehaviour {

	void Cerrar()
	{
		GuiaController.CloseGuide();
	}
}
