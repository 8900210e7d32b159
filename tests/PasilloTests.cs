/*
 * Plays the corridor room from the ghost's exit to the door to hab2. Pasillo builds the room and
 * gives the ghost sprite a DOTweenAnimation before two seconds pass. The test checks what the
 * doors do while the ghost is still there, and after GhostOur and QuitarNegros. Reiniciar and a
 * second Pasillo then check that the opened state was saved.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;
using Xunit;

public class PasilloTests : Prueba
{
	ControlPasillo Pasillo()
	{
		Sala("pasillo");
		var p = Script<ControlPasillo>("PuertaHab2");
		p.fantasmasprite.gameObject.AddComponent<DOTweenAnimation>();
		Segundos(2);
		return p;
	}

	[Fact]
	public void ElFantasmaSeVaYAbreElPasillo()
	{
		var p = Pasillo();
		// While the ghost is still there these taps must not open the door or change the scene,
		// and the lower bar stays at -654.
		foreach (var tap in new[] { "AbrirPuerta", "AbrirPuerta2", "GoOtherPasillo" }) Tocar(p, tap);
		Segundos(2);
		Assert.False(gc.Puertahab2);
		Assert.Equal("pasillo", Application.loadedLevelName);
		Assert.Equal(-654f, p.fondoinf.position.y);

		Tocar(p, "GhostOur");
		Tocar(p, "QuitarNegros");
		Segundos(2);
		Assert.Equal(Color.clear, p.fantasmasprite.color);
		Assert.Equal(Term("Guide2"), GameObject.Find("pista").GetComponent<TextMeshPro>().text);
		Assert.Equal(80f, GameObject.Find("Personaje").transform.localPosition.y);
		Assert.Equal(-1110f, p.fondoinf.position.y);
		Assert.Equal(1110f, p.fondoSup.position.y);

		Tocar(p, "AbrirPuerta");
		Assert.Equal(Color.white, p.GetComponent<tk2dSprite>().color);
		// llavevater is picked up and highlighted so that AbrirPuerta2 can use it on the room 1
		// door; the door then plays the first of its two clips.
		Usar("llavevater");
		Tocar(p, "AbrirPuerta2");
		Assert.Equal(Color.white, p.puertahab1.color);
		Assert.Equal(p.audios[0], p.puertahab1.GetComponent<AudioSource>().clip);
		Tocar(p, "AbrirPuerta");
		Segundos(1);
		Assert.Equal("hab2", Application.loadedLevelName);

		Reiniciar();
		Assert.True(gc.fantasma && gc.Puertahab2 && gc.PuertaHab1);
		// Only slot 0 remains, so the key used on the door was removed from the saved inventory.
		Assert.Single(iv.items);
		p = Pasillo();
		// Once the ghost is saved as gone, the lower bar starts at 0 instead of -654.
		Assert.Equal(0f, p.fondoinf.position.y);
	}
}
