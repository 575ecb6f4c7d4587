// The inspector's part: helpers that put scene objects together in code, with blank art.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Build
{
	/// <summary>Every object built for the current scene, active or not, by name.</summary>
	public static readonly List<GameObject> made = new List<GameObject>();

	public static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		made.Add(g);
		return g;
	}

	/// <summary>A GUI object: position and size in screen parts (viewport), drawn with a blank texture.</summary>
	public static GameObject Gui(string name, GameObject parent, float x, float y, float w, float h, float z = 0)
	{
		GameObject g = Obj(name, parent, x, y, z);
		g.transform.localScale = new Vector3(w, h, 1);
		g.AddComponent<GUITexture>().texture = Blank().texture;
		return g;
	}

	public static GameObject Text(string name, GameObject parent, float x, float y, string text = "")
	{
		GameObject g = Obj(name, parent, x, y);
		g.AddComponent<GUIText>().text = text;
		return g;
	}

	public static Sprite Blank(int w = 64, int h = 64) { return new Sprite { texture = new Texture2D(w, h) }; }

	public static Animation Clip(GameObject g, string clip, float length, Vector3? to = null)
	{
		Animation a = g.GetComponent<Animation>() ?? g.AddComponent<Animation>();
		a.AddClip(new AnimationClip { length = length, to = to }, clip);
		return a;
	}

	public static T Add<T>(GameObject g) where T : Component, new() { return g.AddComponent<T>(); }

	public static GameObject Named(string name) { return made.FirstOrDefault(g => g.name == name); }

	/// <summary>Fills each empty public object field of the component from the built object of the field's name.</summary>
	public static T Wire<T>(T c, params string[] aliases) where T : Component
	{
		var alias = new Dictionary<string, string>();
		for (int i = 0; i + 1 < aliases.Length; i += 2) alias[aliases[i]] = aliases[i + 1];
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			if (!typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) || (UnityEngine.Object)f.GetValue(c)) continue;
			if (f.FieldType == typeof(Sprite)) f.SetValue(c, Blank());
			if (f.FieldType == typeof(Texture2D)) f.SetValue(c, Blank().texture);
			if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip());
			string name;
			GameObject g = Named(alias.TryGetValue(f.Name, out name) ? name : f.Name);
			if (g == null) continue;
			if (f.FieldType == typeof(GameObject)) f.SetValue(c, g);
			else if (typeof(Component).IsAssignableFrom(f.FieldType))
				f.SetValue(c, typeof(GameObject).GetMethod("GetComponent").MakeGenericMethod(f.FieldType).Invoke(g, null));
		}
		return c;
	}
}
