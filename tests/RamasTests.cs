/*
 * Tests the ring puzzle, then runs checks that several room scripts must all pass. Cerraduras
 * lists each room's tap that needs an item, with the term shown when nothing is highlighted. Other
 * tests repeat a wrong code on three keypads and a fast double tap on three dials. Resuelta saves
 * a solved flag and then builds the room again from scratch, so what it draws can only come from
 * the save.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The ring puzzle, and the branches that the rooms share.</summary>
public class RamasTests : Prueba
{
	/// <summary>
	/// A point on a circle of radius 303 around centro, at an angle in degrees counted
	/// anticlockwise from +x. For example, 90 gives centro + (0, 303, 0).
	/// </summary>
	static Vector3 EnCirculo(Vector3 centro, float grados) =>
		centro + new Vector3(303 * (float)Math.Cos(grados * Math.PI / 180), 303 * (float)Math.Sin(grados * Math.PI / 180), 0);

	[Fact]
	public void CirculosLosRielesLlevanLasPiezasASusColores()
	{
		Sala("SubPuzleCirculos");
		Vector3 izquierda = new Vector3(-1000, 0, 0), derecha = new Vector3(1000, 0, 0);
		// Rail 1 turns -90 and rail 2 +90: each piece starts a quarter turn away from a slot of its colour.
		var huecos = new[] { ("Azul1", izquierda, 0), ("lila1", izquierda, 90), ("amarillo1", izquierda, 180), ("verde1", izquierda, 270),
			("Azul2", derecha, 0), ("lila2", derecha, 90), ("amarillo2", derecha, 180), ("verde2", derecha, 270) };
		foreach (var (nombre, centro, grados) in huecos)
		{
			// Each slot is a trigger collider tagged "circulos" that carries Azultest, placed on
			// its ring at its colour's angle.
			var hueco = new GameObject(nombre) { tag = "circulos" };
			hueco.transform.position = EnCirculo(centro, grados);
			hueco.AddComponent<BoxCollider>().size = new Vector3(40, 40, 1);
			hueco.GetComponent<BoxCollider>().isTrigger = true;
			hueco.AddComponent<Azultest>();
		}
		// Each piece starts a quarter turn from a slot of its colour: p2 at 90° on the left ring
		// ends at Azul1 (0°) after a -90° turn.
		var piezas = new[] { ("p2", izquierda, 90), ("p6", izquierda, 180), ("p1", izquierda, 270), ("p5", izquierda, 0),
			("p4", derecha, 270), ("p7", derecha, 0), ("p8", derecha, 90), ("p3", derecha, 180) };
		var puzle = Script<puzlecirculos>(antes: p =>
		{
			p.martillo.name = "martillo";
			(p.rail1.transform.position, p.rail2.transform.position, p.rail3.transform.position) = (izquierda, derecha, new Vector3(0, 3000, 0));
			(p.boton1.transform.position, p.boton2.transform.position, p.boton3.transform.position) = (izquierda, derecha, new Vector3(0, 3000, 0));
			foreach (var (nombre, centro, grados) in piezas)
			{
				var pieza = (GameObject)typeof(puzlecirculos).GetField(nombre).GetValue(p);
				pieza.tag = "pieces";
				pieza.transform.position = EnCirculo(centro, grados);
				pieza.AddComponent<BoxCollider>().size = new Vector3(40, 40, 1);
			}
		});
		Engine.Run(1);
		// Before any turn the door sprite is white; a solved puzzle clears it.
		Assert.Equal(Color.white, puzle.puerta.color);
		Tocar(puzle, "Rail1Control");
		Segundos(1.5f);
		// A -90° turn reads back as 270. p2 must now be a child of rail 1 and sit within 0.01 of
		// the slot at 0°.
		Assert.Equal(270f, puzle.rail1.transform.eulerAngles.z);
		Assert.Equal(puzle.rail1.transform, puzle.p2.transform.parent);
		Assert.InRange(Vector3.Distance(puzle.p2.transform.position, EnCirculo(izquierda, 0)), 0, 0.01f);
		// One ring alone does not solve the puzzle; the second turn does.
		Assert.False(gc.PuzleCirculos);
		Tocar(puzle, "Rail2Control");
		Segundos(1.5f);
		Assert.True(ES2.Load<bool>("puzlecirculos"));
		Assert.Equal(Color.clear, puzle.puerta.color);
		Assert.Equal(Color.white, puzle.martillo.color);
		Tocar(puzle, "CogerMartillo");
		Assert.Equal("Martillo_inventario", iv.items[1].name);
	}

	/// <summary>
	/// Each entry is a room script, the tap that needs an item, and the term it shows when nothing
	/// is highlighted.
	/// </summary>
	static readonly (Type sala, string toque, string cerrada)[] Cerraduras =
	{
		(typeof(ControlAseo), "AbrirPuerta", "cisterna"), (typeof(ControlPasillo), "AbrirPuerta2", "puertapasillos"),
		(typeof(ControlAlmohada), "AbrirDescosidoYcogerMoneda", "cocidocama"), (typeof(ControlHab1), "UsarPomo", "faltapomo"),
		(typeof(ControlRellano), "AbrirAula", "aulacerrada"), (typeof(ControlRellano), "AbrirCine", "cinecerrado"),
		(typeof(ControlRellano), "AbrirPrivada", "privadacerrada"), (typeof(ControlPuzleAula), "UsarMedallon", "bloqueapuerta"),
		(typeof(ControlMaquina), "UsarMoneda", "maquinabolas"), (typeof(Controlhall2), "AbrirPatio", "puertapatio"),
		(typeof(Controlpatio), "UsarAnzuelo", "llaveanzuelo"), (typeof(Controldespacho), "AbrirPatio", "armariodirector"),
		(typeof(ControlPuertaCamion), "AbrirPatio", "textocamion"), (typeof(ControlMonitor), "ENchufarMonitor", "faltaboton"),
		(typeof(ControlAzulejo), "RomperAzulejo", "azulejoroto"),
	};

	[Fact]
	public void SinNadaResaltadoElTextoDeCerradoYConOtroObjetoUnaPista()
	{
		// Controlhabprivada is checked only for its locked text, so it skips the part with the
		// wrong item.
		foreach (var (tipo, toque, cerrada) in Cerraduras.Append((typeof(Controlhabprivada), "Abrir", "exper")))
		{
			Sala("sala");
			// The ghost is marked as gone so that the corridor's door taps are not held back by
			// it.
			gc.fantasma = true;
			var sala = Script(tipo);
			Engine.Run(1);
			Tocar(sala, toque);
			Assert.Equal(Term(cerrada), Pergamino.hints.text);
			if (tipo == typeof(Controlhabprivada)) continue;
			Usar("Llave");
			Tocar(sala, toque);
			// A wrong item gives one of three random hints and stays in slot 1, not consumed.
			Assert.Contains(Pergamino.hints.text, new[] { Term("rnd1"), Term("rn2"), Term("rnd3") });
			Assert.Equal("Llave_entrada_inventario", iv.items[1].name);
		}
	}

	[Fact]
	public void UnCodigoErroneoBorraLasCajasYAdmiteOtro()
	{
		// Each keypad gets a code of all 1s, four digits or nine for the phone, which none of them
		// accepts.
		foreach (var (tipo, toque, digitos, caja) in new[] { (typeof(ControlPanelAula), "ControlPanel", 4, "box1"),
			(typeof(ControlPanelprivada), "ControlPanel", 4, "box1"), (typeof(Controltelf), "ControlPuzle", 9, "b1") })
		{
			Sala("panel");
			var panel = Script(tipo);
			Engine.Run(1);
			var primera = (tk2dSprite)tipo.GetField(caja).GetValue(panel);
			for (int i = 0; i < digitos; i++) Tocar(panel, toque, "1");
			Assert.Equal(Color.white, primera.color);
			// When a type has no public luzroja field, GetField gives null and the check compares
			// white with white.
			Assert.Equal(Color.white, (tipo.GetField("luzroja")?.GetValue(panel) as tk2dSprite)?.color ?? Color.white);
			Segundos(1.1f);
			// After 1.1 seconds the wrong code is wiped from the first box.
			Assert.Equal(Color.clear, primera.color);
			Tocar(panel, toque, "2");
			Assert.Equal(Color.white, primera.color);
			// A new digit is then accepted into the first box.
			Assert.EndsWith("2", primera.spriteName);
		}
	}

	[Fact]
	public void LosToquesMientrasGiraUnDialSeIgnoran()
	{
		foreach (var (tipo, toque, boton, contador) in new[] { (typeof(ControlPuzleAula), "ControlPuzle", "tapa1", "r1"),
			(typeof(ControlReloj), "ControlRelojPuzle", "BotonMinutos", "e1"), (typeof(ControlCofre), "ControlPuzle", "ruleta1", "e1") })
		{
			Sala("sala");
			// This flag lets the classroom dials turn; the other two puzzles are tested with it
			// set as well.
			gc.MedallonVideoUsado = true;
			var puzle = Script(tipo);
			Engine.Run(1);
			Tocar(puzle, toque, boton);
			// The second tap comes in the same frame as the first, while the dial is still
			// turning, so the counter must stay at 1.
			Tocar(puzle, toque, boton);
			Assert.Equal(1, tipo.GetField(contador).GetValue(puzle));
			Segundos(0.5f);
			Tocar(puzle, toque, boton);
			Assert.Equal(2, tipo.GetField(contador).GetValue(puzle));
		}
	}

	/// <summary>
	/// Saves a solved flag, rebuilds the room in a fresh world, and compares what the room draws
	/// with esperado, item by item.
	/// </summary>
	void Resuelta<T>(Action<GameController> resolver, Func<T, object[]> dibujo, params object[] esperado) where T : MonoBehaviour
	{
		Sala("sala");
		resolver(gc);
		gc.SaveGameStatus();
		Assert.Equal(esperado, dibujo(Sala<T>("sala")));
	}

	[Fact]
	public void UnaSalaResueltaSeDibujaResueltaTrasReiniciar()
	{
		Resuelta<ControlCasita>(g => g.PuzleCasita = true, c => new object[] { c.puertaCasita.color, c.hoja1.spriteName, c.hoja4.spriteName },
			Color.white, "hoja_ventana_cerrada", "hoja_ventana_abierta");
		Resuelta<ControlPanelAula>(g => g.PanelAula = true, c => new object[] { c.luzverde.color, c.box4.color, c.box2.spriteName },
			Color.white, Color.white, "numero_6");
		Resuelta<ControlPanelprivada>(g => g.PanelPrivada = true, c => new object[] { c.luzverde.color, c.box1.spriteName }, Color.white, "n2");
		Resuelta<Controltelf>(g => g.Puzletelf = true, c => new object[] { c.cajon.color, c.b1.color, c.b3.spriteName }, Color.white, Color.white, "9");
		Resuelta<ControlReloj>(g => g.PuzleReloj = true, c => new object[] { c.puerta.color, c.horas.eulerAngles.z, c.minutos.eulerAngles.z },
			Color.white, 180f, 270f);
		Resuelta<Controlpuzlebolas>(g => g.PuzleBolas = true, c => new object[] { c.puerta.color, c.bola1.spriteName }, Color.white, "bola_pala");
		Resuelta<ControlPuzleAula>(g => g.PuzleVideo = g.MedallonVideoUsado = true, c => new object[] { c.compuerta.position.x, c.g4.eulerAngles.z, c.puerta.color },
			1821.5f, 135f, Color.white);
		Resuelta<puzlecirculos>(g => g.PuzleCirculos = true, c => new object[] { c.puerta.color, c.martillo.color }, Color.clear, Color.white);
		// With the screwdriver used and the room 1 key taken, the cistern lid shows and the key is
		// gone.
		Resuelta<ControlAseo>(g => g.DestornilladorUsado = g.Llavehab1 = true, c => new object[] { c.tapavater.color, c.llave.color }, Color.white, Color.clear);
	}
}
