/*
 * Covers the text and UI helpers: the scroll that shows hints, translated ShowText keys, the
 * guide, the scene fader, key-locked doors, the hint book and locked hint entries. Timed behaviour
 * is advanced with Segundos or Engine.Run and checked immediately, so the durations in the tests
 * are tied to the components' timings. Libro gives the book tests one shared hall setup with three
 * hint pages.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using Xunit;

public class TextosTests : Prueba
{
	[Fact]
	public void ElPergaminoSeCierraTrasLaPrimeraPista()
	{
		Sala("hall");
		Engine.Run(1);
		// A second hint two seconds in replaces the text and keeps the scroll shown. At 3.1 s in
		// total, the scroll is hidden, no longer in use and emptied.
		Pergamino.ShowHints("uno");
		Segundos(2);
		Pergamino.ShowHints("dos");
		Assert.Equal("dos", Pergamino.hints.text);
		Assert.True(Pergamino.GetComponent<SpriteRenderer>().enabled);
		Segundos(1.1f);
		Assert.False(Pergamino.GetComponent<SpriteRenderer>().enabled || Pergamino.inUse);
		Assert.Equal("", Pergamino.hints.text);
	}

	[Fact]
	public void ShowTextMuestraLaTraduccionDeSuClave()
	{
		Sala("hall");
		var texto = Script<ShowText>(antes: s => s.key = "cisterna");
		Engine.Run(1);
		Tocar(texto, "showText");
		Assert.Equal(Term("cisterna"), Pergamino.hints.text);
	}

	[Fact]
	public void LaGuiaAparecePistaYSeAparca()
	{
		Sala<ControlFinal>("final");
		// On entering final the guide sits at y 80 showing Guide7. Closing it parks it at 2500,
		// and reloading the room keeps it parked.
		Assert.Equal(80f, GuiaY);
		Assert.Equal(Term("Guide7"), Pista);
		Tocar(GameObject.Find("Personaje").GetComponent<CerrarGuia>(), "Cerrar");
		Assert.Equal(2500f, GuiaY);
		Sala<ControlFinal>("final");
		Assert.Equal(2500f, GuiaY);
		// With an item selected, the hint call clears the highlight and glow and shows one of
		// three translated hints at random.
		Usar("Pomo");
		GuiaController.ShowRamonHint();
		Assert.False(iv.activateHighLight || iv.Resplandor.enabled);
		Assert.Contains(Pergamino.hints.text, new[] { Term("rnd1"), Term("rn2"), Term("rnd3") });
	}

	[Fact]
	public void TransitionFundeAlEmpezarYAlCambiarDeEscena()
	{
		Sala("hall");
		var fader = GameObject.FindGameObjectWithTag("Fader");
		var textura = fader.GetComponent<GUITexture>();
		var tr = fader.GetComponent<Transition>();
		// The colour is forced to black so the start fade has something to fade from.
		textura.color = Color.black;
		Assert.Equal(1110f, textura.pixelInset.width);
		Segundos(0.5f);
		tr.sceneToChange = "aula";
		// Setting fadedNow during the start fade does not leave hall. The load to aula happens
		// only after fadedNow is set again once the fade has finished, 1.2 s later.
		tr.fadedNow = true;
		Segundos(1.5f);
		Assert.False(tr.sceneStarting || textura.enabled);
		Assert.Equal(Color.clear, textura.color);
		Assert.Equal("hall", Application.loadedLevelName);
		tr.fadedNow = true;
		Segundos(1.2f);
		Assert.Equal("aula", Application.loadedLevelName);
	}

	[Fact]
	public void UnaPuertaAbreConSuLlaveYLlevaASuEscena()
	{
		Sala("hall");
		var puerta = Script<OpenDoorController>("PuertaEntradaCasa", p =>
		{
			p.Clave = "Llave_entrada_inventario";
			p.scene = "EntradaCasa";
			p.TextoCosasCerradas = "Cerrada";
			p.SoyUnapuerta = true;
		});
		Engine.Run(1);
		Assert.Equal(Color.clear, puerta.puerta.color);
		// With nothing selected the door shows its configured locked text and plays the second
		// clip.
		Tocar(puerta, "FuncionAbrir");
		Assert.Equal("Cerrada", Pergamino.hints.text);
		Assert.Equal(puerta.audios[1], puerta.GetComponent<AudioSource>().clip);
		// A wrong item gives one of three fixed messages and leaves the item in the inventory.
		Usar("Pomo");
		Tocar(puerta, "FuncionAbrir");
		Assert.Contains(Pergamino.hints.text, new[] { "Objeto erroneo prueba con otro", "Este objeto no sirve", "¿Quizas si tuviera otro objeto?" });
		Assert.Equal(1, iv.itemsEncontrados);
		// The right key opens the door with the first clip and is removed. The knob and the empty
		// placeholder remain, and the highlight is turned off.
		iv.ActivateObject();
		Usar("Llave");
		Tocar(puerta, "FuncionAbrir");
		Assert.True(puerta.puertaAbierta);
		Assert.Equal(Color.white, puerta.puerta.color);
		Assert.Equal(puerta.audios[0], puerta.GetComponent<AudioSource>().clip);
		Assert.Equal(new[] { "inventario_vacio", "Pomo_inventario" }, iv.items.ConvertAll(s => s.name));
		Assert.False(iv.activateHighLight);
		// Touching the open door loads its scene within 1.2 s.
		Tocar(puerta, "FuncionAbrir");
		Segundos(1.2f);
		Assert.Equal("EntradaCasa", Application.loadedLevelName);
	}

	/// <summary>
	/// Builds three hint pages, the second being the photo page, with all three found. It adds one
	/// extra cover sprite and nulls the three clip fields before returning the book's controller.
	/// </summary>
	ManagerHints Libro(bool reciente)
	{
		Sala("hall");
		gc.nombrePistas = new List<string> { "pista_a", "Libro_pistas_hueco_fotos", "pista_c" };
		gc.pistasEncontradas = 3;
		gc.PistaReciente = reciente;
		gc.pista11 = true;
		return Script<ManagerHints>("Libro", l =>
		{
			l.hintSprite.Add(Resources.Load<Sprite>("Libro_pistas_portada"));
			l.cl1 = l.cl2 = l.cl3 = null;
		});
	}

	[Fact]
	public void ElLibroAbreEnLaPistaRecienteYPasaPaginasDentro()
	{
		var libro = Libro(false);
		// Without a recent hint, a back press at page 0 stays there and no page is saved to
		// PlayerPrefs.
		Tocar(libro, "atrasPista");
		Engine.Run(1);
		Assert.Equal(0, libro.CurrentSelected);
		Assert.False(PlayerPrefs.HasKey("current"));
		// A recent hint opens on the last page, pista_c, saves 3 and dims the right button to half
		// alpha.
		libro = Libro(true);
		Engine.Run(1);
		Assert.Equal("pista_c", libro.CurrentItem.sprite.name);
		Assert.Equal(3, PlayerPrefs.GetInt("current"));
		Assert.Equal(0.5f, libro.botonDerecha.color.a);
		Tocar(libro, "SelectObject");
		// One back press reaches the photo page, which shows its clip parented to the book. Two
		// more bring CurrentSelected to 1, hide the clip and dim the left button instead.
		Tocar(libro, "atrasPista");
		Engine.Run(1);
		Assert.Equal(Color.white, libro.cl1.GetComponent<SpriteRenderer>().color);
		Assert.Equal(libro.transform, libro.cl1.transform.parent);
		Tocar(libro, "atrasPista");
		Tocar(libro, "atrasPista");
		Engine.Run(1);
		Assert.Equal(1, libro.CurrentSelected);
		Assert.Equal(Color.clear, libro.cl1.GetComponent<SpriteRenderer>().color);
		Assert.Equal(0.5f, libro.botoizquierda.color.a);
		Assert.Equal(1f, libro.botonDerecha.color.a);

		// Closed on the photo page and opened again after a new hint: the new page is last and the
		// photo clip is not left showing.
		Tocar(libro, "SelectObject");
		Engine.Run(1);
		var clip = libro.cl1;
		libro.gameObject.SetActive(false);
		gc.nombrePistas.Add("pista_d");
		gc.pistasEncontradas = 4;
		libro.gameObject.SetActive(true);
		Engine.Run(1);
		Assert.Equal("pista_d", libro.CurrentItem.sprite.name);
		// The earlier clip passes whether destroyed or merely transparent.
		Assert.True(!clip || clip.GetComponent<SpriteRenderer>().color.a == 0);
	}

	[Fact]
	public void SinPistaRecienteElLibroAbreEnLaPaginaGuardada()
	{
		// A saved page of 2 opens on the photo page with both buttons at full alpha, since their
		// product must be 1.
		PlayerPrefs.SetInt("current", 2);
		var libro = Libro(false);
		Engine.Run(1);
		Assert.Equal("Libro_pistas_hueco_fotos", libro.CurrentItem.sprite.name);
		Assert.Equal(1f, libro.botoizquierda.color.a * libro.botonDerecha.color.a);
	}

	[Fact]
	public void CerrarElLibroOlvidaLaPistaReciente()
	{
		Sala("hall");
		gc.PistaReciente = true;
		var libro = Script<DestroyBook>("Libro");
		// Closing clears PistaReciente, writes historia and destroys the book, which Unity's null
		// check then reports as false.
		Tocar(libro, "close");
		Engine.Run(1);
		Assert.False(gc.PistaReciente);
		Assert.True(ES2.Exists("historia"));
		Assert.False(libro);
	}

	[Fact]
	public void UnaPistaBloqueadaSeOcultaHastaDesbloquearla()
	{
		Sala("hall");
		// A locked entry shows the hidden-hint text until Desbloquear replaces it with the
		// translation of its number.
		var pista = Script<PistasController>(antes: p => p.pistas = 3);
		Engine.Run(1);
		Assert.Equal(Term("pistaoculta"), pista.textos.text);
		Tocar(pista, "Desbloquear");
		Assert.Equal(Term("3"), pista.textos.text);
	}
}
