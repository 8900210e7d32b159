/*
 * Each test here builds one room with Sala<T>, plays its puzzle through tk2d-style taps, and
 * checks the sprites, the saved ES2 flag and the inventory. Teclear and Girar add the input
 * patterns these rooms share: a digit per tap, or repeated turns of a dial. Destino reads the
 * scene the fader was asked for, so a test can check a branch without waiting; Llega instead waits
 * and checks the scene that was actually loaded. The antes callbacks rename the pickup object
 * before it wakes, because the inventory only accepts known names. Items leaves out slot 0, so an
 * empty result means the used item was consumed.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rooms from the classroom panel to the end: codes, dials, machines and pickups.</summary>
public class PuzlesTests : Prueba
{
	/// <summary>
	/// Each character becomes the name of the tapped button, so "4670" sends four taps named "4",
	/// "6", "7" and "0".
	/// </summary>
	static void Teclear(MonoBehaviour panel, string metodo, string digitos)
	{
		foreach (var d in digitos) Tocar(panel, metodo, d.ToString());
	}

	/// <summary>
	/// Each turn is followed by half a second, because a tap that arrives while a dial is still
	/// turning is ignored.
	/// </summary>
	static void Girar(MonoBehaviour puzle, string metodo, params (string boton, int veces)[] giros)
	{
		foreach (var (boton, veces) in giros)
			for (int i = 0; i < veces; i++) { Tocar(puzle, metodo, boton); Segundos(0.5f); }
	}

	[Fact]
	public void PanelAula4670()
	{
		var panel = Sala<ControlPanelAula>("Subclaveacceso");
		Teclear(panel, "ControlPanel", "4670");
		Assert.Equal(Color.white, panel.luzverde.color);
		// box3 shows the third digit typed, so "4670" puts numero_7 there.
		Assert.Equal("numero_7", panel.box3.spriteName);
		Assert.True(ES2.Load<bool>("panelaula"));
		Llega("aula");
	}

	[Fact]
	public void PuzleAulaMedallonDialesYLlaveDelDespacho()
	{
		var puzle = Sala<ControlPuzleAula>("SubPuzleVideo", antes: p => p.llavedesp.name = "llavedespacho");
		Usar("medallon");
		Tocar(puzle, "UsarMedallon");
		Assert.Equal(Color.white, puzle.medallon.color);
		// The medallion is consumed on use, so no item remains beyond slot 0.
		Assert.Empty(Items);
		Segundos(4.1f);
		// After about four seconds the hatch has slid to x = 1821.5, which opens the dials.
		Assert.Equal(1821.5f, puzle.compuerta.position.x);
		Girar(puzle, "ControlPuzle", ("tapa1", 7), ("tapa3", 1), ("tapa4", 3));
		Assert.True(ES2.Load<bool>("puzlevideo"));
		// Seven taps on tapa1 give 315 degrees, which matches 45 degrees per tap, as 7 × 45 = 315.
		Assert.Equal(315f, puzle.g1.eulerAngles.z);
		Assert.Equal(Color.white, puzle.puerta.color);
		Tocar(puzle, "CogerGanzua");
		Assert.Equal(new[] { "llace_despacho_director_inventario" }, Items);
		Assert.Equal(Color.clear, puzle.llavedesp.color);
	}

	[Fact]
	public void MaquinaLaMonedaGiraYSueltaElMedallon()
	{
		var maquina = Sala<ControlMaquina>("SubMaquinaBolas", antes: m => m.medallon.name = "medallon");
		// A tap before the coin is used must not give the medallion.
		Tocar(maquina, "CogerMedallon");
		Assert.Empty(Items);
		Usar("Moneda");
		Tocar(maquina, "UsarMoneda");
		Assert.Equal(Color.white, maquina.moneda.color);
		Segundos(1.5f);
		// Mid-spin, 1.5 seconds in, the wheel is away from 0; three seconds later it is back at 0,
		// the coin is gone and the medallion has dropped to y = -424.4.
		Assert.NotEqual(0f, maquina.giratorio.eulerAngles.z);
		Segundos(3);
		Assert.Equal(Color.clear, maquina.moneda.color);
		Assert.Equal(0f, maquina.giratorio.eulerAngles.z);
		Assert.Equal(-424.4f, maquina.medallon.transform.position.y);
		Tocar(maquina, "CogerMedallon");
		Assert.Equal(new[] { "Medallon_inventario" }, Items);
		Assert.Equal(Color.clear, maquina.medallon.color);
	}

	[Fact]
	public void BolasSeResuelvenYDanElRollo()
	{
		var bolas = Sala<Controlpuzlebolas>("SubPuzleBolas", antes: b => b.rollo.name = "rollo");
		// This tap order solves the puzzle: once Bola1, twice Bola3 and three times Bola4.
		foreach (var toque in new[] { "Bola1", "Bola3", "Bola3", "Bola4", "Bola4", "Bola4" }) Tocar(bolas, toque);
		Assert.True(ES2.Load<bool>("puzlebolas"));
		Segundos(1.1f);
		Assert.Equal(Color.white, bolas.puerta.color);
		Assert.Equal("bola_semillas", bolas.bola2.spriteName);
		Tocar(bolas, "CogerRollo");
		// The second tap checks that the roll is given only once.
		Tocar(bolas, "CogerRollo");
		Assert.Equal(new[] { "rollo_pelicula_inventario" }, Items);
	}

	[Fact]
	public void Hall2PatioConGanzuaYComedorSegunElPuzle()
	{
		var hall = Sala<Controlhall2>("hall2");
		// Until PuzlePuertaComedor is set, the dining-room tap leads to the door puzzle and not to
		// the room.
		Tocar(hall, "Comedor");
		Assert.Equal("Subpuzlecomedor", Destino);
		Usar("Ganzua");
		Tocar(hall, "AbrirPatio");
		Assert.Equal(Color.white, hall.puerta.color);
		Assert.Empty(Items);
		gc.PuzlePuertaComedor = true;
		Tocar(hall, "Comedor");
		Assert.Equal("Comedor", Destino);
		// With the door already open, the same tap now leads to the patio.
		Tocar(hall, "AbrirPatio");
		Llega("patio");
	}

	[Fact]
	public void PatioElAnzueloPescaLaLlaveDelCine()
	{
		var patio = Sala<Controlpatio>("patio", antes: p => p.llave.name = "llavecine");
		Usar("Anzuelo");
		Tocar(patio, "UsarAnzuelo");
		// A repeat tap must not fish out a second key.
		Tocar(patio, "UsarAnzuelo");
		Assert.Equal(new[] { "llave_desague_inventario" }, Items);
		Assert.Equal(Color.clear, patio.llave.color);
		Assert.True(ES2.Load<bool>("anzuelousado") && ES2.Load<bool>("llavecine"));
	}

	[Fact]
	public void PuertaComedorConLosDiales20431()
	{
		var puerta = Sala<Controlpuzlepuerta>("Subpuzlecomedor");
		// The subir and bajar taps move each of the five dials, and the result must be the sprites
		// checked next.
		foreach (var boton in new[] { "Subir2", "Bajar2", "Bajar3", "Bajar4", "Bajar4", "Subir5", "Subir1", "Subir1" })
			Tocar(puerta, "ControPuzle", boton);
		Assert.Equal(new[] { "7", "3", "9", "M", "F" }, new[] { puerta.box1, puerta.box2, puerta.box3, puerta.box4, puerta.box5 }.Select(b => b.spriteName));
		Assert.True(ES2.Load<bool>("puzlepuertacomedor"));
		Llega("hall2");
	}

	[Fact]
	public void DespachoArmarioConMedallonYCofre()
	{
		var despacho = Sala<Controldespacho>("director");
		Assert.Equal(Term("Guide5"), Pista);
		Assert.Equal("minicofre_cerrado", despacho.minicofre.spriteName);
		// The chest leads to its puzzle until PuzleDespacho is set, and to its inside afterwards.
		Tocar(despacho, "ControlCofreEscena");
		Assert.Equal("Subcofredespacho", Destino);
		gc.PuzleDespacho = true;
		Tocar(despacho, "ControlCofreEscena");
		Assert.Equal("Subinteriorcofre", Destino);
		Usar("MedallonNevera");
		Tocar(despacho, "AbrirPatio");
		Assert.Equal(Color.white, despacho.puertaarmario.color);
		Assert.Empty(Items);
		// The first AbrirPatio opens the wardrobe and uses up the medallion; the second one enters
		// it.
		Tocar(despacho, "AbrirPatio");
		Llega("SubArmarioDespacho");
	}

	[Fact]
	public void TelefonoConElNumeroAbreElCajon()
	{
		var telf = Sala<Controltelf>("Subtelf", antes: t => t.llave.name = "llaveprivada");
		// Nine digits are typed; b9 shows the last one, "4".
		Teclear(telf, "ControlPuzle", "539012554");
		Assert.True(ES2.Load<bool>("puzletelf"));
		// After 1.1 seconds the drawer is shown with the key inside.
		Segundos(1.1f);
		Assert.Equal(Color.white, telf.cajon.color);
		Assert.Equal("4", telf.b9.spriteName);
		Tocar(telf, "Cogerllave");
		Assert.Equal(new[] { "Llave_habitacion_privada_inventario" }, Items);
		Assert.Equal(Color.clear, telf.llave.color);
	}

	[Fact]
	public void RelojTresMinutosYSeisHoras()
	{
		var reloj = Sala<ControlReloj>("Subreloj", antes: r => r.llave.name = "llaverara");
		// Three minute turns and five hour turns are one hour short, so the puzzle must still be
		// unsolved.
		Girar(reloj, "ControlRelojPuzle", ("BotonMinutos", 3), ("BotonHoras", 5));
		Assert.False(gc.PuzleReloj);
		Girar(reloj, "ControlRelojPuzle", ("BotonHoras", 1));
		Assert.True(ES2.Load<bool>("puzlereloj"));
		Assert.Equal(Color.white, reloj.puerta.color);
		// Six hour turns give 180 degrees, which matches 30 degrees per hour, as 6 × 30 = 180.
		Assert.Equal(180f, reloj.horas.eulerAngles.z);
		Tocar(reloj, "CogerLlave");
		Assert.Equal(new[] { "llave_reloj_pasillo_inventario" }, Items);
	}

	[Fact]
	public void CamionSeAbreConLaLlaveDelReloj()
	{
		var camion = Sala<ControlPuertaCamion>("Subcamion");
		Usar("llaverara");
		Tocar(camion, "AbrirPatio");
		Assert.Equal(Color.white, camion.puerta.color);
		Assert.Equal(Term("Guide9"), Pista);
		Assert.Empty(Items);
		Assert.True(ES2.Load<bool>("llaverarausada"));
	}

	[Fact]
	public void CofreConLosDiales4257()
	{
		var cofre = Sala<ControlCofre>("Subcofredespacho");
		// Each dial is turned a set number of times, four, two, five and seven, and then the
		// interior scene loads.
		Girar(cofre, "ControlPuzle", ("ruleta1", 4), ("ruleta2", 2), ("ruleta3", 5), ("ruleta4", 7));
		Assert.True(ES2.Load<bool>("puzledespacho"));
		Llega("Subinteriorcofre");
	}

	[Fact]
	public void MonitorConSuBoton()
	{
		var monitor = Sala<ControlMonitor>("Subpc");
		Usar("botononoff");
		Tocar(monitor, "ENchufarMonitor");
		// Fitting the button lights all three sprites: the light, the button and the hint.
		Assert.All(new[] { monitor.luz, monitor.boton, monitor.pista }, s => Assert.Equal(Color.white, s.color));
		Assert.Empty(Items);
		Assert.True(ES2.Load<bool>("botonusado"));
	}

	[Fact]
	public void OperacionesManivelaUnaVez()
	{
		var sala = Sala<ControlOperaciones>("SalaOperaciones", antes: o => o.manivela.name = "manivela");
		Assert.Equal(Term("Guide8"), Pista);
		Tocar(sala, "CogerManivela");
		// The repeat tap must not add a second crank. Taking it also hides the monitor sprite.
		Tocar(sala, "CogerManivela");
		Assert.Equal(new[] { "manivela_inventario" }, Items);
		Assert.Equal(Color.clear, sala.manivela.color);
		Assert.Equal(Color.clear, sala.monitor.color);
	}

	[Fact]
	public void BotonDelOrdenadorUnaVez()
	{
		// The object is named botononoff, the pickup name that the inventory accepts for this
		// button.
		var boton = Sala<Cogerboton>("SalaOperaciones", "botononoff");
		Tocar(boton, "CogerBoton");
		Tocar(boton, "CogerBoton");
		Assert.Equal(new[] { "boton_ordenador_inventario" }, Items);
		Assert.Equal(Color.clear, boton.GetComponent<tk2dSprite>().color);
	}

	[Fact]
	public void HabPrivadaAbreTrasElPanel()
	{
		Sala("habprivada");
		// The flag is set before the script is created, so the door is drawn open from its first
		// frame.
		gc.PanelPrivada = true;
		var hab = Script<Controlhabprivada>();
		Engine.Run(1);
		Assert.Equal(Term("Guide6"), Pista);
		Assert.Equal(Color.white, hab.puerta.color);
		Tocar(hab, "Abrir");
		Llega("SalaOperaciones");
	}

	[Fact]
	public void PanelPrivada2511()
	{
		var panel = Sala<ControlPanelprivada>("SubAccesoExp");
		Teclear(panel, "ControlPanel", "2511");
		Assert.Equal(Color.white, panel.luzverde.color);
		// box2 shows the second digit typed, so "2511" puts n5 there.
		Assert.Equal("n5", panel.box2.spriteName);
		Assert.True(ES2.Load<bool>("panelprivada"));
		Llega("habprivada");
	}

	[Fact]
	public void AzulejoElMartilloLoRompe()
	{
		var azulejo = Sala<ControlAzulejo>("SubAzulejos");
		Usar("martillo");
		Tocar(azulejo, "RomperAzulejo");
		Assert.Equal(Color.clear, azulejo.azulejo.color);
		Assert.Empty(Items);
		// With the tile broken, the same tap now leads to SubInformativa.
		Tocar(azulejo, "RomperAzulejo");
		Llega("SubInformativa");
	}

	[Fact]
	public void FinalMuestraGuide7MientrasFaltaYPrefin()
	{
		Sala("final");
		gc.Guide7 = true;
		Script<ControlFinal>();
		Engine.Run(1);
		// While Guide7 is already set, the guide stays at the y of 2500 that Sala gave it, so it
		// never appears.
		Assert.Equal(2500f, GuiaY);
		gc.Guide7 = false;
		// A second ControlFinal, this time with the flag clear, shows the Guide7 hint.
		Script<ControlFinal>();
		Engine.Run(1);
		Assert.Equal(Term("Guide7"), Pista);
		// prefincontrol then replaces the hint with "prefin" and brings the guide to y = 80.
		Script<prefincontrol>();
		Engine.Run(1);
		Assert.Equal(Term("prefin"), Pista);
		Assert.Equal(80f, GuiaY);
	}

	[Fact]
	public void LosAlumnosDesaparecenPorTurnos()
	{
		var alumnos = Script<alumnosdesap>();
		// The expected order of leaving is al1, then al3, then al2.
		var orden = new[] { alumnos.al1, alumnos.al3, alumnos.al2 };
		// The waits add up: after 0.6 seconds none has gone, after 1.8 one, after 3.0 two, and
		// after 5.0 all three.
		foreach (var (segundos, idos) in new[] { (0.6f, 0), (1.2f, 1), (1.2f, 2), (2f, 3) })
		{
			Segundos(segundos);
			Assert.Equal(Enumerable.Range(0, 3).Select(i => i < idos ? Color.clear : Color.white), orden.Select(a => a.color));
		}
	}

	[Fact]
	public void EfectosDeLuzYParpadeo()
	{
		var luz = EscenaMenu.Objeto("Luz", null, typeof(Light), typeof(Flicker));
		luz.GetComponent<Flicker>().minIntensity = 1;
		luz.GetComponent<Flicker>().maxIntensity = 3;
		luz.SetActive(true);
		var parpadeo = Script<blinkAlpha>();
		var zona = Script<touchzone>();
		// The light is sampled once per frame for 120 frames. Every value must stay between 1 and
		// 3, and more than 60 must be distinct, so the light flickers and does not hold still.
		var intensidades = Enumerable.Range(0, 120).Select(_ => { Engine.Run(1); return luz.GetComponent<Light>().intensity; }).ToList();
		Assert.All(intensidades, i => Assert.InRange(i, 1f, 3f));
		Assert.True(intensidades.Distinct().Count() > 60);
		// Both scripts must set their sprite alpha to cos(2t) + 1 at the current time, checked to
		// four decimals.
		float alfa = (float)Math.Cos(Time.time * 2) + 1;
		Assert.Equal(alfa, parpadeo.GetComponent<tk2dSprite>().color.a, 4);
		Assert.Equal(alfa, zona.GetComponent<tk2dSprite>().color.a, 4);
		var tinte = zona.GetComponent<tk2dSprite>().color;
		Assert.Equal((253f / 255, 1f, 137f / 255), (tinte.r, tinte.g, tinte.b));
	}
}
