/*
 * Drives each room's controller the way a player would and checks the sprite colours, inventory
 * names, saved ES2 flags and scene reached after each step. Steps include selecting an item with
 * Usar, touching named handlers with Tocar, and reloading a room. Most pickups are touched twice
 * and then expected once in Items, so a repeated touch must not add a duplicate. The antes
 * callbacks rename or add components on the room's objects. Tests that need gc flags set them
 * after Sala and before Script and Engine.Run(1), so the flags are in place when the controller is
 * fetched and run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rooms up to the classroom: items used on them, pickups, doors and sprites.</summary>
public class SalasTests : Prueba
{
	[Fact]
	public void AseoElDestornilladorAbreLaCisternaYDaLaLlave()
	{
		var aseo = Sala<ControlAseo>("aseo", antes: a => a.llave.name = "llavevater");
		Assert.Equal(Color.clear, aseo.llave.color);
		// With the screwdriver selected, the first touch only uncovers the lid and the key and
		// consumes the screwdriver. Items stays empty, so taking the key is a separate step.
		Usar("Destornillador");
		Tocar(aseo, "AbrirPuerta");
		Assert.True(ES2.Load<bool>("destornilladorusado"));
		Assert.Equal(Color.white, aseo.tapavater.color);
		Assert.Equal(Color.white, aseo.llave.color);
		Assert.Empty(Items);
		// Two further touches end with the key in the inventory exactly once, its sprite hidden
		// again and llavehab1 saved.
		Tocar(aseo, "AbrirPuerta");
		Tocar(aseo, "AbrirPuerta");
		Assert.Equal(new[] { "Llave_Hab.1_inventario" }, Items);
		Assert.Equal(Color.clear, aseo.llave.color);
		Assert.True(ES2.Load<bool>("llavehab1"));
	}

	[Fact]
	public void Pasillo2LimpiezaYCajonSegunLosFlags()
	{
		Sala("pasillo2");
		// With PuzleCajon still unset but PuzleReloj on, the first frame shows the small door and
		// sun hand and keeps the loose hands and drawer hidden.
		gc.PuzleReloj = true;
		var pasillo = Script<ControlPasillo2>();
		Engine.Run(1);
		Assert.Equal(Color.white, pasillo.minipuerta.color);
		Assert.Equal(Color.white, pasillo.agujasol.color);
		Assert.Equal(Color.clear, pasillo.agujas.color);
		Assert.Equal(Color.clear, pasillo.cajon.color);
		// The first AbrirPuerta only turns the room's own sprite white; after the drawer handler
		// sends to its puzzle, a second AbrirPuerta reaches limpieza.
		Tocar(pasillo, "AbrirPuerta");
		Assert.Equal(Color.white, pasillo.GetComponent<tk2dSprite>().color);
		Tocar(pasillo, "PuzleCajon");
		Assert.Equal("SubPuzleCajon", Destino);
		Tocar(pasillo, "AbrirPuerta");
		Llega("limpieza");

		// Saving and reloading with PuzleCajon set shows the drawer, and the same handler now
		// opens the drawer scene instead of the puzzle.
		gc.PuzleCajon = true;
		gc.SaveGameStatus();
		pasillo = Sala<ControlPasillo2>("pasillo2");
		Assert.Equal(Color.white, pasillo.cajon.color);
		Tocar(pasillo, "PuzleCajon");
		Llega("SubCajonAbierto");
	}

	[Fact]
	public void PuzleCajonSeResuelveConLasLuces1203()
	{
		var puzle = Sala<ControlPuzleCajon>("SubPuzleCajon");
		// Touch counts per light are one, two, none and three. After this sequence the flag is
		// saved, and light 3 keeps a null sprite name.
		foreach (var luz in new[] { "Luz1", "Luz2", "Luz2", "Luz4", "Luz4", "Luz4" }) Tocar(puzle, luz);
		Assert.True(ES2.Load<bool>("puzlecajon"));
		Assert.Equal(new[] { "luz_amarilla", "luz_roja 1", null, "luz_verde" },
			new[] { puzle.luz1, puzle.luz2, puzle.luz3, puzle.luz4 }.Select(l => l.spriteName));
		// Once solved, a further light touch is expected to lead back to pasillo2.
		Tocar(puzle, "Luz3");
		Assert.Equal(0, puzle.l3);
		Llega("pasillo2");
	}

	[Fact]
	public void Pieza1SeCogeUnaVez()
	{
		var pieza = Sala<Controlpieza1>("SubCajonAbierto", "pieza1");
		// The second touch must neither add a second piece nor undo the hidden sprite and saved
		// flag.
		Tocar(pieza, "CogerPiezas");
		Tocar(pieza, "CogerPiezas");
		Assert.Equal(new[] { "pieza_1_madera_inventario" }, Items);
		Assert.Equal(Color.clear, pieza.GetComponent<tk2dSprite>().color);
		Assert.True(ES2.Load<bool>("piezacajon1"));
	}

	[Fact]
	public void Hab2AlmohadaYPomo()
	{
		var hab = Sala<Controlhab2>("hab2", antes: h => h.pomoGameObject.name = "Pomo");
		Assert.Equal(Term("Guide3"), Pista);
		// The pillow starts at x 67.7 and the first QuitarAlmohada moves it to -74.5 and saves the
		// flag. Only the second touch enters the pillow close-up.
		Assert.Equal(67.7f, hab.almohadaGameObject.position.x);
		Tocar(hab, "CogerPomo");
		Tocar(hab, "CogerPomo");
		Assert.Equal(new[] { "Pomo_inventario" }, Items);
		Assert.Equal(Color.clear, hab.pomoGameObject.color);
		Tocar(hab, "QuitarAlmohada");
		Assert.Equal(-74.5f, hab.almohadaGameObject.position.x);
		Assert.True(ES2.Load<bool>("almohada"));
		Tocar(hab, "QuitarAlmohada");
		Llega("SubAlmohada");
	}

	[Fact]
	public void AlmohadaLasTijerasDescosenYSeCogeLaMoneda()
	{
		var almohada = Sala<ControlAlmohada>("SubAlmohada", antes: a => a.moneda.name = "Moneda");
		Usar("Tijeras");
		// With scissors selected, the first touch opens the slit and shows the coin but takes
		// nothing. The coin is collected on a later touch and then hidden.
		Tocar(almohada, "AbrirDescosidoYcogerMoneda");
		Assert.Equal(Color.white, almohada.descosido.color);
		Assert.Equal(Color.white, almohada.moneda.color);
		Assert.Empty(Items);
		Tocar(almohada, "AbrirDescosidoYcogerMoneda");
		Tocar(almohada, "AbrirDescosidoYcogerMoneda");
		Assert.Equal(new[] { "Moneda_cama_inventario" }, Items);
		Assert.Equal(Color.clear, almohada.moneda.color);
		Assert.True(ES2.Load<bool>("tijerasusadas") && ES2.Load<bool>("moneda"));
	}

	[Fact]
	public void Hab1ElPomoAbreElArmario()
	{
		var hab = Sala<ControlHab1>("hab1");
		Usar("Pomo");
		// The knob opens the wardrobe door with the first audio clip and is consumed. Only the
		// next touch enters the wardrobe.
		Tocar(hab, "UsarPomo");
		Assert.Equal(Color.white, hab.puertaarmario.color);
		Assert.Equal(hab.audios[0], hab.puertaarmario.GetComponent<AudioSource>().clip);
		Assert.Empty(Items);
		Tocar(hab, "UsarPomo");
		Llega("SubArmario");
	}

	[Fact]
	public void ArmarioAnzueloTijerasYPieza3UnaVez()
	{
		var armario = Sala<ControlArmario>("SubArmario", "Anzuelo", a => { a.tijerasSprite.name = "Tijeras"; a.pieza.name = "pieza3"; });
		// Each pickup is touched twice. The three items must appear once each, in touch order,
		// with all three sprites cleared.
		foreach (var toque in new[] { "CogerAnzuelo", "CogerTijeras", "CogerPieza" }) { Tocar(armario, toque); Tocar(armario, toque); }
		Assert.Equal(new[] { "Anzuelo_inventario", "tijeras_inventario", "pieza_3_madera_inventario" }, Items);
		Assert.All(new[] { armario.GetComponent<tk2dSprite>(), armario.tijerasSprite, armario.pieza }, s => Assert.Equal(Color.clear, s.color));
	}

	[Fact]
	public void CasitaSeResuelveConTresContraventanasCerradas()
	{
		var casita = Sala<ControlCasita>("SubCasita");
		Assert.Equal(Color.clear, casita.puertaCasita.color);
		// Closing the first three shutters solves the puzzle, shows the little door and bracelet,
		// and moves the third shutter to x -91.95 with the closed sprite.
		foreach (var hoja in new[] { "ControlHoja1", "ControlHoja2", "ControlHoja3" }) Tocar(casita, hoja);
		Assert.True(ES2.Load<bool>("puzlecasita"));
		Assert.Equal(Color.white, casita.puertaCasita.color);
		Assert.Equal(Color.white, casita.pulsera.color);
		Assert.Equal("hoja_ventana_cerrada", casita.hoja3.spriteName);
		Assert.Equal(-91.95f, casita.hoja3.transform.position.x);
		Tocar(casita, "ControlHoja4");
		Assert.False(casita.h4);
	}

	[Fact]
	public void MaletinSeAbreConLosDiales2Y3()
	{
		var maletin = Sala<ControlMaletin>("SubMaletin");
		// The first dial is turned twice and the second three times; the asserted sprite names are
		// the resulting positions, and the saved flag lets the case open.
		foreach (var toque in new[] { "MovePiece1", "MovePiece1", "MovePiece2", "MovePiece2", "MovePiece2" }) Tocar(maletin, toque);
		Assert.Equal("34", maletin.n1.spriteName);
		Assert.Equal("52", maletin.n2.spriteName);
		Assert.True(ES2.Load<bool>("maletin"));
		Llega("SubMaletinAbierto");
	}

	[Fact]
	public void InteriorMaletinLlaveDelAulaYPieza4()
	{
		var interior = Sala<InteriorMaletin>("SubMaletinAbierto", antes: m => { m.llave.name = "llaveaula"; m.pieza.name = "pieza4"; });
		foreach (var toque in new[] { "CogerLlaveAula", "CogerLlaveAula", "CogerPieza", "CogerPieza" }) Tocar(interior, toque);
		Assert.Equal(new[] { "llave_aula_inventario", "pieza_4_madera_inventario" }, Items);
		Assert.Equal(Color.clear, interior.llave.color);
		Assert.Equal(Color.clear, interior.pieza.color);
	}

	[Fact]
	public void RellanoCadaPuertaConSuLlave()
	{
		var rellano = Sala<ControlRellano>("rellano");
		// The game-room door takes no key, so a null pickup skips Usar. Inventory must be empty
		// afterwards, meaning each key is consumed by its door.
		foreach (var (pickup, toque) in new[] { ("llaveaula", "AbrirAula"), ("llavecine", "AbrirCine"), ("llaveprivada", "AbrirPrivada"), (null, "Juego") })
		{
			if (pickup != null) Usar(pickup);
			Tocar(rellano, toque);
		}
		Assert.Empty(Items);
		Assert.All(new[] { rellano.aula, rellano.cine, rellano.juegos, rellano.privado }, s => Assert.Equal(Color.white, s.color));
		// Once opened, each door sends to its scene; aula is left for last and checked with Llega.
		foreach (var (toque, escena) in new[] { ("AbrirCine", "Cine"), ("AbrirPrivada", "habprivada"), ("Juego", "SalaJuegos") })
		{
			Tocar(rellano, toque);
			Assert.Equal(escena, Destino);
		}
		Tocar(rellano, "AbrirAula");
		Llega("aula");
	}

	[Fact]
	public void AulaGanzuaTrasElPanelYPuzleDibujadoDeLosFlags()
	{
		Sala("aula");
		gc.MedallonVideoUsado = true;
		gc.Pieza2Usada = true;
		var aula = Script<ControlAula>(antes: a =>
		{
			a.ganzua.name = "Ganzua";
			// Colliders are added here so the test can later check which board's collider the
			// lockpick pickup enables.
			a.pizzarAbierta.gameObject.AddComponent<BoxCollider2D>();
			a.pizarraCerrada.gameObject.AddComponent<BoxCollider2D>();
		});
		Engine.Run(1);
		// With both flags set before the script runs, the hatch is drawn open and only the second
		// of the four markers is visible.
		Assert.Equal(Term("Guide4"), Pista);
		Assert.Equal("puzle_aula_compuerta_abierta", aula.puzle.spriteName);
		Assert.Equal(new[] { Color.clear, Color.white, Color.clear, Color.clear }, new[] { aula.p1, aula.p2, aula.p3, aula.p4 }.Select(p => p.color));
		// Without PanelAula the lockpick cannot be taken. Once the flag is set, the same touch
		// adds it and swaps the enabled collider from the closed board to the open one.
		Tocar(aula, "CogerGanzua");
		Assert.Empty(Items);
		gc.PanelAula = true;
		Tocar(aula, "CogerGanzua");
		Assert.Equal(new[] { "Ganzua_inventario" }, Items);
		Assert.True(aula.pizzarAbierta.GetComponent<BoxCollider2D>().enabled);
		Assert.False(aula.pizarraCerrada.GetComponent<BoxCollider2D>().enabled);
		Tocar(aula, "IrAPuzzle");
		Llega("SubPuzleVideo");
	}
}
