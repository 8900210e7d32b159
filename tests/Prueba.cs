using System;
using System.IO;
using System.Linq;
using I2.Loc;
using TMPro;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty world and no saved game.</summary>
public abstract class Prueba
{
	protected InventoryController iv;
	protected GameController gc => GameController._controller;

	protected Prueba()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "escape-game-tests");
		if (Directory.Exists(Application.persistentDataPath)) Directory.Delete(Application.persistentDataPath, true);
		Engine.Reset("Menu");
		LocalizationManager.CurrentLanguage = "Spanish";
	}

	protected static string Term(string term) => LocalizationManager.GetTermTranslation(term);
	protected static void Segundos(float s) => Engine.Run((int)(s * 60) + 1);

	/// <summary>A room's scene: what every scene holds, the persistent objects carried over, the hint
	/// scroll, the fader (already faded in) and the guide.</summary>
	protected void Sala(string escena)
	{
		Engine.Reset(escena);
		EscenaMenu.Comunes();
		iv = EscenaMenu.Persistentes();
		var pergamino = EscenaMenu.Objeto("Pergamino", null, typeof(SpriteRenderer), typeof(TextController));
		pergamino.tag = "Pergamino";
		var tc = pergamino.GetComponent<TextController>();
		tc.hints = EscenaMenu.Objeto("Texto", pergamino, typeof(TextMeshPro)).GetComponent<TextMeshPro>();
		tc.TimeToClose = 3;
		var fader = EscenaMenu.Objeto("Fader", null, typeof(GUITexture), typeof(Transition));
		fader.tag = "Fader";
		fader.GetComponent<GUITexture>().color = Color.clear;
		var guia = EscenaMenu.Objeto("Personaje", null, typeof(CerrarGuia));
		guia.transform.localPosition = new Vector3(0, 2500, -4);
		foreach (var g in new[] { pergamino, fader, guia, EscenaMenu.Objeto("pista", null, typeof(TextMeshPro)) }) g.SetActive(true);
	}

	/// <summary>The script on an object of its own, with a sprite and a sound; each unset public
	/// component or object field gets a fresh child holding it, and clip arrays two clips. antes
	/// sets the rest before the object wakes.</summary>
	protected static T Script<T>(string nombre = "Script", Action<T> antes = null) where T : MonoBehaviour =>
		(T)Script(typeof(T), nombre, s => antes?.Invoke((T)s));

	protected static MonoBehaviour Script(Type tipo, string nombre = "Script", Action<MonoBehaviour> antes = null)
	{
		var g = EscenaMenu.Objeto(nombre, null, typeof(tk2dSprite), typeof(AudioSource), tipo);
		var script = (MonoBehaviour)g.GetComponent(tipo);
		foreach (var f in tipo.GetFields().Where(f => f.GetValue(script) == null || f.GetValue(script) is AudioClip[] { Length: 0 }))
		{
			if (f.FieldType == typeof(AudioClip[])) f.SetValue(script, new[] { new AudioClip { name = "0" }, new AudioClip { name = "1" } });
			else if (f.FieldType == typeof(GameObject)) f.SetValue(script, EscenaMenu.Objeto(f.Name, g, typeof(SpriteRenderer), typeof(tk2dSprite), typeof(AudioSource)));
			else if (typeof(Component).IsAssignableFrom(f.FieldType))
				f.SetValue(script, EscenaMenu.Objeto(f.Name, g, f.FieldType, typeof(AudioSource)).GetComponent(f.FieldType));
		}
		antes?.Invoke(script);
		g.SetActive(true);
		return script;
	}

	/// <summary>A room with its script, after its first frame.</summary>
	protected T Sala<T>(string escena, string nombre = "Script", Action<T> antes = null) where T : MonoBehaviour
	{
		Sala(escena);
		var script = Script(nombre, antes);
		Engine.Run(1);
		return script;
	}

	/// <summary>The names of the inventory's items, slot 0 left out.</summary>
	protected string[] Items => iv.items.Skip(1).Select(s => s.name).ToArray();
	protected static TextController Pergamino => GameObject.FindGameObjectWithTag("Pergamino").GetComponent<TextController>();
	protected static string Pista => GameObject.Find("pista").GetComponent<TextMeshPro>().text;
	protected static float GuiaY => GameObject.Find("Personaje").transform.localPosition.y;
	/// <summary>The scene the fader was last asked to fade to.</summary>
	protected static string Destino => GameObject.FindGameObjectWithTag("Fader").GetComponent<Transition>().sceneToChange;

	/// <summary>Plays on until the fade has had time to load the scene, and checks it.</summary>
	protected static void Llega(string escena)
	{
		Segundos(2.2f);
		Assert.Equal(escena, Application.loadedLevelName);
	}

	/// <summary>A tap on a tk2d button of that name, delivered to the script as the button does.</summary>
	protected static void Tocar(MonoBehaviour script, string metodo, string boton = "boton")
	{
		var item = new GameObject(boton);
		item.AddComponent<AudioSource>();
		script.gameObject.SendMessage(metodo, item.AddComponent<tk2dUIItem>());
	}

	/// <summary>Picks up the item as the game does and highlights it.</summary>
	protected void Usar(string pickup)
	{
		iv.AddItems(new GameObject(pickup));
		iv.ActivateObject();
	}

	/// <summary>A restart: the world emptied and the persistent objects built again from the saves.</summary>
	protected GameController Reiniciar()
	{
		Engine.Reset("Menu");
		EscenaMenu.Comunes();
		iv = EscenaMenu.Persistentes();
		Engine.Run(1);
		return gc;
	}
}
