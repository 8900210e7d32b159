/*
 * Drives the main menu and the save system. Menu builds the menu scene and runs one frame. Start
 * then taps the start button the way a tk2d button would. Valores uses reflection to list the
 * GameController's public bool and int members, so reset, save and load can be checked over every
 * flag without naming each one. Each test starts with no save file, so the ES2 and PlayerPrefs
 * values a test writes are the only saved state it sees.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using I2.Loc;
using UnityEngine;
using Xunit;

public class MenuTests : Prueba
{
	/// <summary>
	/// One frame after building lets the menu read the saves and set the start button's text before
	/// a test looks at it.
	/// </summary>
	static ControlMenu Menu()
	{
		var menu = EscenaMenu.Crear();
		Engine.Run(1);
		return menu;
	}

	static Opciones Opciones => GameObject.Find("Opciones").GetComponent<Opciones>();

	static void Start(ControlMenu menu)
	{
		// The button's own tk2dUIItem is passed, as the real button would pass it.
		menu.gameObject.SendMessage("ButtonStart", menu.textBotonStart.GetComponent<tk2dUIItem>());
		Engine.Run(1);
	}

	/// <summary>The controller's public bool and int values, but the two that no save holds.</summary>
	static readonly List<(string nombre, Type tipo, Func<object, object> leer, Action<object, object> fijar)> Valores =
		typeof(GameController).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
			.Select(f => (f.Name, f.FieldType, (Func<object, object>)f.GetValue, (Action<object, object>)f.SetValue))
		.Concat(typeof(GameController).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
			.Select(p => (p.Name, p.PropertyType, (Func<object, object>)p.GetValue, (Action<object, object>)p.SetValue)))
		.Where(v => (v.Item2 == typeof(bool) || v.Item2 == typeof(int)) && v.Name != "PistaReciente" && v.Name != "controlScenes").ToList();

	/// <summary>
	/// A name-to-value snapshot of every member in Valores, so that two controllers can be compared
	/// with one equality check.
	/// </summary>
	static Dictionary<string, object> Progreso(GameController g) => Valores.ToDictionary(v => v.nombre, v => v.leer(g));

	[Fact]
	public void SinHistoriaEmpiezaEnIntro1()
	{
		var menu = Menu();
		Assert.Equal(Term("Start"), menu.textBotonStart.text);
		Start(menu);
		Assert.Equal("Intro1", Application.loadedLevelName);
	}

	[Fact]
	public void ConHistoriaContinuaEnLaEscenaGuardada()
	{
		ES2.Save(true, "historia");
		ES2.Save(11, "controlScenes");
		var menu = Menu();
		Assert.Equal(Term("Continue"), menu.textBotonStart.text);
		Start(menu);
		// Saved scene 11 is the hall, the same index that CadaEscenaCargadaSeGuardaMenosLasDeFuera
		// reads back after loading "hall".
		Assert.Equal("hall", Application.loadedLevelName);
	}

	[Fact]
	public void ButtonStartSoloCargaLasEscenasDeLaLista()
	{
		ES2.Save(true, "historia");
		for (int escena = 0; escena < 64; escena++)
		{
			// Each pass restarts from the menu, so a load from the previous pass cannot leak into
			// the next one.
			Engine.Reset("Menu");
			ES2.Save(escena, "controlScenes");
			Start(Menu());
			// Only scene 1 and scenes 10 to 62 may be loaded; any other saved index falls back to
			// level 0. For example, 9 gives 0 and 10 gives 10.
			Assert.Equal(escena == 1 || escena >= 10 && escena <= 62 ? escena : 0, Application.loadedLevel);
		}
	}

	[Fact]
	public void OpcionesEntraYSale()
	{
		var menu = Menu();
		Tocar(menu, "Options");
		Segundos(0.5f);
		Assert.True(ControlMenu.optionsOnFire);
		// Half a second (31 frames) is enough for the panel to slide between y = 1920 (hidden) and
		// y = 0 (shown).
		Assert.Equal(0f, menu.panelOptions.transform.position.y);
		Tocar(menu, "CerrarOpciones");
		Segundos(0.5f);
		Assert.False(ControlMenu.optionsOnFire);
		Assert.Equal(1920f, menu.panelOptions.transform.position.y);
	}

	[Fact]
	public void OtrosJuegosAbrenLaTienda()
	{
		var salida = new StringWriter();
		var consola = Console.Out;
		// OpenURL calls are read from console output, so Console.Out is captured for the taps and
		// restored before the asserts.
		Console.SetOut(salida);
		Tocar(Menu(), "OtherGames");
		Engine.Reset("OtrosJuegos");
		var otros = Script<othergamescontroller>();
		foreach (var juego in new[] { "BlocksQuiz", "LostTown", "Chronos", "DreamBox", "Button", "SkullIsland" }) Tocar(otros, juego);
		Console.SetOut(consola);
		// The menu's OtherGames tap plus six game taps make seven store links, and each must be a
		// distinct line.
		Assert.Equal(7, salida.ToString().Split('\n').Where(l => l.StartsWith("OpenURL: https://play.google.com/store/apps/")).Distinct().Count());
		Tocar(otros, "Volver");
		Engine.Run(1);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void CadaIdiomaMueveElMarcadorYTraduce()
	{
		var menu = Menu();
		Assert.Equal("Borrar partida", Opciones.resetText.text);
		// Spanish is the language set by the base class, so the marker starts at Spain's x of
		// -457.
		Assert.Equal(-457f, Opciones.luzRoja.transform.localPosition.x);
		// Spain comes last, so the loop also checks that going back restores the starting marker
		// and text.
		foreach (var (boton, idioma, x) in new[] { ("England", "English", -233f), ("Alemania", "German", 200.5f),
			("Italia", "Italian", 429.3f), ("Francia", "French", -16.6f), ("Spain", "Spanish", -457f) })
		{
			Tocar(Opciones, boton);
			Assert.Equal(idioma, LocalizationManager.CurrentLanguage);
			Assert.Equal(x, Opciones.luzRoja.transform.localPosition.x);
			Assert.Equal(Term("resetgames"), Opciones.resetText.text);
			Assert.Equal(Term("Start"), menu.textBotonStart.text);
		}
	}

	[Fact]
	public void ResetGameLoBorraTodoMenosElHueco0()
	{
		var menu = Menu();
		iv = InventoryController._instance;
		// Bools are set true and each int is set to its index; the int at index 0 stays 0.
		for (int i = 0; i < Valores.Count; i++) Valores[i].fijar(gc, Valores[i].tipo == typeof(bool) ? true : (object)i);
		gc.nombrePistas.Add("pista_a");
		gc.SaveGameStatus();
		Usar("Pomo");
		Usar("Moneda");
		// A PlayerPrefs key is set so the test can check that ResetGame clears PlayerPrefs as well
		// as the ES2 save.
		PlayerPrefs.SetInt("current", 2);
		Tocar(Opciones, "ResetGame");
		Assert.Equal(Term("resetcomplete"), Opciones.resetText.text);
		Assert.Equal(Term("Start"), menu.textBotonStart.text);
		Assert.False(PlayerPrefs.HasKey("current"));

		var g = Reiniciar();
		// After the restart every bool must be false and every int 0, the hint list must be empty,
		// and the inventory must hold only slot 0.
		Assert.All(Progreso(g), v => Assert.Equal(v.Value is bool ? false : 0, v.Value));
		Assert.Empty(g.nombrePistas);
		Assert.Equal(new[] { "inventario_vacio" }, iv.items.Select(s => s.name));
		Assert.Equal(0, iv.itemsEncontrados + iv.CurrentSelected);
	}

	[Fact]
	public void ElProgresoSobreviveAUnReinicio()
	{
		for (int bit = 0; bit < 7; bit++)
		{
			var g = Reiniciar();
			// Each bool takes bit number bit of its index, so over 7 passes every index below 128
			// is saved both true and false. For example, index 5 (binary 101) is true at bit 0 and
			// false at bit 1. Ints get index plus bit, so each pass saves a different number.
			for (int i = 0; i < Valores.Count; i++) Valores[i].fijar(g, Valores[i].tipo == typeof(bool) ? (i >> bit & 1) == 1 : (object)(i + bit));
			// The repeated "b" and the unsorted order check that hints survive the save with order
			// and duplicates kept.
			g.nombrePistas = new List<string> { "b", "a", "b" };
			g.SaveGameStatus();
			var cargado = Reiniciar();
			Assert.Equal(Progreso(g), Progreso(cargado));
			Assert.Equal(g.nombrePistas, cargado.nombrePistas);
		}
	}

	[Fact]
	public void CadaEscenaCargadaSeGuardaMenosLasDeFuera()
	{
		Menu();
		Application.LoadLevel("hall");
		Engine.Run(1);
		Assert.Equal(11, ES2.Load<int>("controlScenes"));
		// Levels 0, 7, 8 and 63 must leave the saved scene at the hall's 11; levels 2, 9 and 62
		// must be written as they are.
		foreach (var (nivel, guardado) in new[] { (0, 11), (7, 11), (8, 11), (63, 11), (2, 2), (9, 9), (62, 62) })
		{
			gc.gameObject.SendMessage("OnLevelWasLoaded", nivel);
			Assert.Equal(guardado, ES2.Load<int>("controlScenes"));
		}
	}

	[Fact]
	public void Intro3MarcaLaHistoriaYCambiaDeEscena()
	{
		Sala("Intro3");
		var intro = Script<Intro3>(antes: i => i.scene = "EntradaCasa");
		Engine.Run(1);
		Tocar(intro, "ChangeScene");
		// The story flag must be saved at the tap itself, before the 1.5-second wait that ends
		// with the new scene loaded.
		Assert.True(ES2.Load<bool>("historia"));
		Segundos(1.5f);
		Assert.Equal("EntradaCasa", Application.loadedLevelName);
	}

	[Fact]
	public void AnunciosAlEmpezarYCada190Segundos()
	{
		var salida = new StringWriter();
		var consola = Console.Out;
		Console.SetOut(salida);
		Menu();
		var anuncios = Script<adsdispatcher>();
		Engine.Run(381, 1);
		// The dispatcher is destroyed halfway, so the count of exactly two interstitials also
		// covers the stretch after it is gone.
		UnityEngine.Object.Destroy(anuncios.gameObject);
		Engine.Run(400, 1);
		Console.SetOut(consola);
		var lineas = salida.ToString().Split('\n');
		Assert.Single(lineas, l => l.StartsWith("GoogleMobileAd: Init"));
		Assert.Equal(2, lineas.Count(l => l.StartsWith("GoogleMobileAd: interstitial")));
	}
}
