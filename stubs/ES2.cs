// Stand-in for Easy Save 2: not its code. One value per key in the file ES2.txt under
// Application.persistentDataPath: bool, int and lists; sprites are kept by name and loaded back
// through Resources.Load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class ES2
{
	static string File => Path.Combine(Application.persistentDataPath, "ES2.txt");

	public static void Save<T>(T param, string identifier) => KeyFile.Set(File, identifier,
		param is IEnumerable list and not string ? list.Cast<object>().Select(Text).ToArray() : new[] { Text(param) });

	public static T Load<T>(string identifier) => (T)Parse(typeof(T), KeyFile.Read(File)[identifier][0]);
	public static List<T> LoadList<T>(string identifier) => KeyFile.Read(File)[identifier].Select(s => (T)Parse(typeof(T), s)).ToList();
	public static bool Exists(string identifier) => KeyFile.Read(File).ContainsKey(identifier);

	static string Text(object o) => o is UnityEngine.Object asset ? (asset ? asset.name : "") : Convert.ToString(o, CultureInfo.InvariantCulture);

	static object Parse(Type type, string s) => type == typeof(Sprite)
		? (s == "" ? null : Resources.Load<Sprite>(s))
		: Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
}
