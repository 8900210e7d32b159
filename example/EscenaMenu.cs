// The host's part for the Menu scene: its objects as the scene holds them, built inactive with
// their fields set, then woken, as the engine does when it loads a scene file.
using System;
using TMPro;
using UnityEngine;

public static class EscenaMenu
{
	/// <summary>A root object is built inactive (SetActive(true) wakes it); a child is built under
	/// its parent and wakes with it.</summary>
	public static GameObject Objeto(string nombre, GameObject padre, params Type[] componentes)
	{
		var g = new GameObject(nombre);
		if (padre) g.transform.parent = padre.transform;
		else g.SetActive(false);
		foreach (var c in componentes) g.AddComponent(c);
		return g;
	}

	/// <summary>What every scene holds for the inventory to find: the camera, the caption and its
	/// background.</summary>
	public static void Comunes()
	{
		var camara = Objeto("MainCamera", null, typeof(Camera));
		camara.tag = "MainCamera";
		var fondo = Objeto("FondoTexto", null, typeof(SpriteRenderer));
		fondo.tag = "fondo";
		foreach (var g in new[] { camara, fondo, Objeto("TextosiTem", null, typeof(TextMeshPro)) }) g.SetActive(true);
	}

	/// <summary>The objects that the Menu scene starts and that outlive every scene load.</summary>
	public static InventoryController Persistentes()
	{
		var gc = Objeto("GameController", null, typeof(GameController));
		var master = Objeto("InventarioMaster", null, typeof(SpriteRenderer), typeof(AudioSource),
			typeof(tk2dCameraAnchor), typeof(InventoryController), typeof(NoInventory));
		var iv = master.GetComponent<InventoryController>();
		var no = master.GetComponent<NoInventory>();
		no.inventario = master.GetComponent<SpriteRenderer>();
		no.inventarioItem = iv.CurrentItem = Objeto("ItemActual", master, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>();
		no.resplandor = iv.Resplandor = Objeto("Resplandor", master, typeof(SpriteRenderer), typeof(BoxCollider2D)).GetComponent<SpriteRenderer>();
		iv.Resplandor.enabled = false;
		no.nextItem = Objeto("SiguienteItem", master, typeof(BoxCollider2D));
		no.Menu = Objeto("BotonMenu", master, typeof(BoxCollider2D));
		iv.items.Add(Resources.Load<Sprite>("inventario_vacio"));
		gc.SetActive(true);
		master.SetActive(true);
		return iv;
	}

	public static ControlMenu Crear()
	{
		Comunes();
		Persistentes();
		var objeto = Objeto("ControlMenu", null, typeof(ControlMenu));
		var menu = objeto.GetComponent<ControlMenu>();
		menu.textBotonStart = Objeto("BotonStart", objeto, typeof(TextMeshPro), typeof(tk2dUIItem)).GetComponent<TextMeshPro>();
		menu.panelOptions = Objeto("PanelOpciones", objeto);
		menu.panelOptions.transform.position = new Vector3(0, 1920, 0);
		var opciones = Objeto("Opciones", menu.panelOptions, typeof(Opciones)).GetComponent<Opciones>();
		opciones.cm = menu;
		opciones.resetText = Objeto("TextoReset", opciones.gameObject, typeof(TextMeshPro)).GetComponent<TextMeshPro>();
		opciones.luzRoja = Objeto("LuzRoja", opciones.gameObject, typeof(tk2dSprite)).GetComponent<tk2dSprite>();
		objeto.SetActive(true);
		return menu;
	}
}
