using UnityEngine;

/// <summary>
/// Plays the scene's sounds; one per scene, reached through GetInstance.
/// </summary>
public class SoundManager : MonoBehaviour {

	public AudioSource audioSourceRef;
	public AudioClip itemSelectionClipRef;

	private static SoundManager instance;

	private void Awake(){
		instance = this;
	}

	public static SoundManager GetInstance(){
		return instance;
	}

	public void PlayItemSelectionMusic(){
		audioSourceRef.PlayOneShot (itemSelectionClipRef);
	}
}
