/*
 * Tests the inventory controller against a room built by the Prueba base class. Items enter
 * through AddItems, or through a tap on a PushItemController. The tests then check the item list,
 * the selected slot, the highlight and the shown names. Reiniciar rebuilds the persistent objects
 * from the saves, so any count checked after it shows what was saved. Slot 0 always holds
 * "inventario_vacio" and is never counted as a found item.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

public class InventarioTests : Prueba
{
	/// <summary>
	/// Every pickup name the inventory knows, with the original case kept. The test below expects
	/// 23 distinct entries, one for each of these.
	/// </summary>
	static readonly string[] Recogibles = { "Llave", "Destornillador", "llavevater", "llaveaula", "Pomo", "Anzuelo", "Tijeras",
		"Moneda", "medallon", "Ganzua", "llavecine", "llavedespacho", "pieza1", "pieza2", "pieza3", "pieza4", "rollo",
		"llaveprivada", "llaverara", "MedallonNevera", "martillo", "manivela", "botononoff" };

	[Fact]
	public void PushItemRecogeUnaVez()
	{
		Sala("hall");
		var llave = Script<PushItemController>("Llave", p => { p.UnitySprite = true; p.textToShow = "Una llave"; });
		llave.gameObject.AddComponent<SpriteRenderer>();
		Engine.Run(1);
		// A second tap on the same pickup must not add it again, so the list keeps only slot 0 and
		// the key.
		Tocar(llave, "PushItem");
		Tocar(llave, "PushItem");
		Assert.Equal(new[] { "inventario_vacio", "Llave_entrada_inventario" }, iv.items.Select(s => s.name));
		Assert.Equal(1, iv.CurrentSelected);
		Assert.False(llave.GetComponent<SpriteRenderer>().enabled);
		Assert.True(llave.GetComponent<AudioSource>().isPlaying);
		Assert.Equal("Una llave", GameObject.Find("Texto").GetComponent<TextMeshPro>().text);
		// After the restart the count is still 2, which shows the pickup was saved and not only
		// held in memory.
		Reiniciar();
		Assert.Equal(2, iv.items.Count);
	}

	[Fact]
	public void CadaObjetoConocidoEntraConSuNombreTraducible()
	{
		Sala("hall");
		// An unknown name goes in first, so the counts of 23 (not 24) show that it is neither
		// counted nor given a slot.
		iv.AddItems(new GameObject("Desconocido"));
		foreach (var nombre in Recogibles) iv.AddItems(new GameObject(nombre));
		Assert.Equal(23, iv.itemsEncontrados);
		Assert.Equal(23, iv.CurrentSelected);
		Assert.Equal(23, Items.Distinct().Count());
		Assert.All(Items, n => Assert.NotNull(Term(n)));
		Reiniciar();
		// 24 is slot 0 plus the 23 known items; the selection restored from the save stays on the
		// last one.
		Assert.Equal(24, iv.items.Count);
		Assert.Equal(23, iv.CurrentSelected);
	}

	[Fact]
	public void SeleccionarYResaltarMuestranElNombre()
	{
		Sala("hall");
		iv.AddItems(new GameObject("Pomo"));
		iv.AddItems(new GameObject("Moneda"));
		Engine.Run(1);
		Assert.Equal(iv.items[2], iv.CurrentItem.sprite);
		// A new item becomes current on entry, so the first SelectObject moves from Moneda (slot
		// 2) to Pomo (slot 1).
		Tocar(iv, "SelectObject");
		Engine.Run(1);
		Assert.Equal("Pomo_inventario", iv.CurrentItem.sprite.name);
		Assert.True(iv.GetComponent<AudioSource>().isPlaying);
		Tocar(iv, "SelectObject");
		// The second SelectObject brings Moneda back, so the highlight shows Moneda's translated
		// name and the background.
		Tocar(iv, "ActivateObject");
		Engine.Run(1);
		Assert.True(iv.Resplandor.enabled);
		Assert.Equal(Term("Moneda_cama_inventario"), GameObject.Find("TextosiTem").GetComponent<TextMeshPro>().text);
		Assert.True(GameObject.FindGameObjectWithTag("fondo").GetComponent<SpriteRenderer>().enabled);
		// A second ActivateObject turns the highlight off and clears the item text.
		Tocar(iv, "ActivateObject");
		Engine.Run(1);
		Assert.False(iv.Resplandor.enabled);
		Assert.Equal("", GameObject.Find("TextosiTem").GetComponent<TextMeshPro>().text);
	}

	[Fact]
	public void SinObjetosSeQuedaEnElHueco0()
	{
		Sala("hall");
		// With only slot 0 present, neither selecting nor activating may move off slot 0 or light
		// the highlight.
		Tocar(iv, "SelectObject");
		Tocar(iv, "ActivateObject");
		Engine.Run(1);
		Assert.Equal(0, iv.CurrentSelected);
		Assert.False(iv.activateHighLight || iv.Resplandor.enabled);
	}

	[Fact]
	public void GoToMenuGuardaYVuelveAlMenu()
	{
		Sala("hall");
		Usar("Pomo");
		gc.Tijeras = true;
		Tocar(iv, "GoToMenu");
		Engine.Run(1);
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.False(iv.activateHighLight || iv.Resplandor.enabled);
		Assert.True(Reiniciar().Tijeras);
		Assert.Equal("Pomo_inventario", iv.items[1].name);
	}

	[Fact]
	public void NoInventoryEscondeElInventarioFueraDeLasSalas()
	{
		EscenaMenu.Crear();
		Engine.Run(1);
		var no = InventoryController._instance.GetComponent<NoInventory>();
		Assert.False(no.inventario.enabled || no.Menu.GetComponent<Collider2D>().enabled);
		// Levels 0, 2 to 8 and 63 must hide every inventory part; every other level from 1 to 64
		// must show them all. For example, level 1 shows and level 9 shows, while level 5 hides.
		for (int nivel = 0; nivel <= 64; nivel++)
		{
			no.gameObject.SendMessage("OnLevelWasLoaded", nivel);
			bool visible = !(nivel == 0 || nivel >= 2 && nivel <= 8 || nivel == 63);
			foreach (var parte in new Behaviour[] { no.inventario, no.inventarioItem, no.nextItem.GetComponent<Collider2D>(),
				no.Menu.GetComponent<Collider2D>(), no.resplandor.GetComponent<Collider2D>() })
				Assert.Equal(visible, parte.enabled);
		}
	}
}
