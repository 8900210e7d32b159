// The start: the engine's part for the first scene, Menu. It prints the start button's label, taps
// Start and prints the scene that was loaded.
using System;
using UnityEngine;

Engine.Reset("Menu");
var menu = EscenaMenu.Crear();
Engine.Run(1);
Console.WriteLine("Start button: " + menu.textBotonStart.text);
menu.gameObject.SendMessage("ButtonStart", menu.textBotonStart.GetComponent<tk2dUIItem>());
Engine.Run(1);
Console.WriteLine("Loaded scene: " + Application.loadedLevelName);
