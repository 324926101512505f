// Stands in for Unity's UnityEngine and UnityEngine.UI: only the members the head screen calls, no engine.
using System;

namespace UnityEngine {

	public class MonoBehaviour {
	}

	public class Canvas {
		public bool enabled = true;
	}

	public class GameObject {
		public bool activeSelf { get; private set; } = true;

		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value){
			activeSelf = value;
		}
	}

	/// <summary>
	/// A blank placeholder: only its name.
	/// </summary>
	public class Sprite {
		public string name;
	}

	public class AudioClip {
		public string name;
	}

	/// <summary>
	/// Audio is a device: this prints the name of the clip it plays.
	/// </summary>
	public class AudioSource {
		public void PlayOneShot(AudioClip clip){
			Console.WriteLine ("sound: " + clip.name);
		}
	}
}

namespace UnityEngine.UI {

	public class Image {
		public Sprite sprite;
		public bool enabled = true;
		public GameObject gameObject = new GameObject ();
	}
}
