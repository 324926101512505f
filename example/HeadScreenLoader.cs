// The start: does Unity's part for the head screen and no more. It builds the scene's objects, calls
// Awake as Unity does when the scene loads, and clicks the buttons named on the command line.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the head screen as the scene holds it: each public field of HeadManager gets its object, and
/// each list its blank sprites or button images, named after the list and place.
/// </summary>
public static class HeadScreenLoader {

	private static readonly Dictionary<string, int> sizes = new Dictionary<string, int> {
		{ "facesRef", 3 }, { "allEyesRef", 12 }, { "eyesRef", 4 }, { "eyesButtons", 4 },
		{ "allHairRef", 30 }, { "hairsRef", 10 }, { "hairStyleButtonRef", 10 }
	};

	public static HeadManager Load(){
		SoundManager sound = new SoundManager ();
		sound.audioSourceRef = new AudioSource ();
		sound.itemSelectionClipRef = new AudioClip { name = "itemSelection" };

		HeadManager head = new HeadManager ();
		foreach (FieldInfo field in typeof (HeadManager).GetFields ()) {
			if (field.FieldType == typeof (List<Sprite>)) {
				field.SetValue (head, Enumerable.Range (0, Size (field)).Select (i => new Sprite { name = field.Name + "[" + i + "]" }).ToList ());
			} else if (field.FieldType == typeof (List<Image>)) {
				field.SetValue (head, Enumerable.Range (0, Size (field)).Select (i => new Image ()).ToList ());
			} else {
				field.SetValue (head, Activator.CreateInstance (field.FieldType));
			}
		}

		Wake (sound);
		Wake (head);
		return head;
	}

	private static int Size(FieldInfo field){
		return sizes.TryGetValue (field.Name, out int size) ? size : 3;
	}

	private static void Wake(MonoBehaviour behaviour){
		behaviour.GetType ().GetMethod ("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke (behaviour, null);
	}

	/// <summary>
	/// Clicks each button named on the command line, a picker's with its 1-based index
	/// (OnFaceSelection:2), and prints what the screen shows after each click.
	/// </summary>
	public static void Main(string[] clicks){
		HeadManager head = Load ();
		foreach (string click in clicks) {
			string[] parts = click.Split (':');
			object[] index = parts.Length > 1 ? new object[] { int.Parse (parts [1]) } : null;
			typeof (HeadManager).GetMethod (parts [0]).Invoke (head, index);
			Console.WriteLine (click + ": " + Describe (head));
		}
	}

	private static string Describe(HeadManager head){
		FieldInfo[] fields = typeof (HeadManager).GetFields ();
		IEnumerable<string> canvases = fields.Where (f => f.GetValue (head) is Canvas c && c.enabled).Select (f => f.Name);
		IEnumerable<string> pickers = fields.Where (f => f.GetValue (head) is GameObject o && o.activeSelf).Select (f => f.Name);
		IEnumerable<string> parts = fields.Where (f => f.GetValue (head) is Image i && i.enabled && i.gameObject.activeSelf)
			.Select (f => f.Name + "=" + (((Image)f.GetValue (head)).sprite?.name ?? "none"));
		return "open " + string.Join (" ", canvases) + "; pickers " + string.Join (" ", pickers) + "; model " + string.Join (" ", parts);
	}
}
