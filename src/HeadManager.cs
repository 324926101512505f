/*
 * Drives a dress-up head editor. Button handlers choose which customisation canvas is shown, and
 * each one first hides every canvas through DisableAllCanvas. Selection handlers put the chosen
 * sprite on the model image, store the 1-based choice in static fields on Constants and play a
 * sound through SoundManager. Eyes and hair styles take two steps: the face or hair colour choice
 * picks a start offset in a larger sprite list, and a Load method copies a block from there into
 * the shorter list and its buttons.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HeadManager : MonoBehaviour {

	//Canvas
	public Canvas headCanvasRef;
	public Canvas faceCanvasRef;
	public Canvas eyesCanvasRef;
	public Canvas hairsCanvasRef;
	public Canvas glassesCanvasRef;
	public Canvas earingsCanvasRef;
	public Canvas necklaceCanvasRef;

	//Model Refs
	public Image modelFaceRef;
	public Image modelEyesRef;
	public Image modelHairRef;
	public Image modelGlassesRef;
	public Image modelEaringsRef;
	public Image modelNecklaceRef; 
	public Image modelScarfRef;

	public GameObject hairColourRef;
	public GameObject hairStylrRef;
	public GameObject necklaceObjRef;
	public GameObject alphabetsObjRef;

	public GameObject next_necklace;
	public GameObject prev_necklace;

	public GameObject next_alphabet;
	public GameObject prev_alphabet;

	//Sprite Button Refs
	public List<Image> eyesButtons;
	public List<Image> hairStyleButtonRef;

	//Sprite Refs 
	public List<Sprite> allEyesRef;
	public List<Sprite> facesRef;
	public List<Sprite> glassesRef;
	public List<Sprite> necklaceRef;
	public List<Sprite> earingsRef;
	public List<Sprite> eyesRef;
	public List<Sprite> allHairRef;
	public List<Sprite> hairsRef;

	public List<Sprite> alpabetsRef;

	/// <summary>
	/// Starts with every canvas hidden, the head canvas included, until EnableHeadCanvas or a
	/// button handler shows one.
	/// </summary>
	private void Awake(){
		DisableAllCanvas ();
	}

	#region BTN EVENTS

	public void OnFace(){
		DisableAllCanvas ();
		faceCanvasRef.enabled = true;
	}

	public void OnEyes(){
		DisableAllCanvas ();
		LoadEyesRef ();
		eyesCanvasRef.enabled = true;
		modelGlassesRef.gameObject.SetActive (false);
		modelEyesRef.gameObject.SetActive (true);
	}

	public void OnHairs(){
		DisableAllCanvas ();

		hairColourRef.SetActive (true);
		hairStylrRef.SetActive (false);
		hairsCanvasRef.enabled = true;
	}

	public void OnGlasses(){
		DisableAllCanvas ();
		glassesCanvasRef.enabled = true;
		modelGlassesRef.gameObject.SetActive (true);
	}

	public void OnEarings(){
		DisableAllCanvas ();
		earingsCanvasRef.enabled = true;
	}

	public void OnNecklace(){
		DisableAllCanvas ();
		necklaceCanvasRef.enabled = true;
		modelScarfRef.gameObject.SetActive (false);
		modelNecklaceRef.gameObject.SetActive (true);

		next_necklace.SetActive (true);
		prev_necklace.SetActive (true);

		necklaceObjRef.SetActive (true);

		next_alphabet.SetActive (false);
		prev_alphabet.SetActive (false);

		alphabetsObjRef.SetActive (false);
	}

	/// <summary>
	/// Swaps the necklace panel and its arrows for the alphabet panel; canvases are left as they
	/// are, and OnNecklace swaps back.
	/// </summary>
	public void OnAlphabets(){
		next_necklace.SetActive (false);
		prev_necklace.SetActive (false);

		necklaceObjRef.SetActive (false);

		next_alphabet.SetActive (true);
		prev_alphabet.SetActive (true);

		alphabetsObjRef.SetActive (true);
	}

	/// <summary>
	/// Only turns off each canvas's enabled flag; panel GameObjects and model images keep their
	/// state.
	/// </summary>
	public void DisableAllCanvas(){
		headCanvasRef.enabled = false;
		faceCanvasRef.enabled = false;
		necklaceCanvasRef.enabled = false;
		glassesCanvasRef.enabled = false;
		earingsCanvasRef.enabled = false;
		eyesCanvasRef.enabled = false;
		hairsCanvasRef.enabled = false;

	}
	public void EnableHeadCanvas(){
		DisableAllCanvas ();
		headCanvasRef.enabled = true;
	}
	#endregion

	#region FACE SECTION
	/// <summary>
	/// Face 1 starts at offset 0, face 2 at 4 and any other value at 8. With four slots, face 2
	/// copies allEyesRef[4..7] into eyesRef and the buttons, then shows slot FACE_INDEX - 1, here
	/// allEyesRef[5]. eyesButtons and allEyesRef must be long enough for the copy.
	/// </summary>
	private void LoadEyesRef(){
		//////////////////---EYES SECTION
		int eIndex = 0;
		if (Constants.FACE_INDEX == 1) {
			eIndex = 0;
		} else if (Constants.FACE_INDEX == 2) {
			eIndex = 4;
		} else {
			eIndex = 8;
		} 
		for (int i = 0; i < eyesRef.Count; i++) {
			eyesRef [i] = allEyesRef [eIndex];
			eyesButtons [i].sprite = allEyesRef [eIndex];
			eIndex += 1;
		}

		modelEyesRef.sprite = eyesRef [Constants.FACE_INDEX - 1];
	}

	public void OnFaceSelection(int index){
		modelFaceRef.sprite = facesRef [index - 1];
		Constants.FACE_INDEX = index;
		int defaultIndex = 0;
		if (Constants.FACE_INDEX == 1) {
			defaultIndex = 0;
		} else if (Constants.FACE_INDEX == 2) {
			defaultIndex = 4;
		} else {
			defaultIndex = 8;
		} 
		// Shows the second sprite of the face's eye block, so face 3 gives allEyesRef[9].
		modelEyesRef.sprite = allEyesRef [defaultIndex + 1];

		SoundManager.GetInstance ().PlayItemSelectionMusic ();
	}
		

	public void OnGlassSelection(int index){
		// Tapping the glasses already shown hides them. Any other index, or hidden glasses, shows
		// that sprite and records it. This toggles the Image component, not the GameObject that
		// OnEyes and OnGlasses switch.
		if ((index == Constants.GLASSES_INDEX) && modelGlassesRef.enabled == true) {
			modelGlassesRef.enabled = false;
		} else {
			modelGlassesRef.enabled = true;
			modelGlassesRef.sprite = glassesRef [index - 1];
			Constants.GLASSES_INDEX = index;
		}
		SoundManager.GetInstance ().PlayItemSelectionMusic ();
	}

	public void OnNecklaceSelection(int index){
		modelNecklaceRef.sprite = necklaceRef [index - 1];
		Constants.NECKLACE_INDEX = index;

		SoundManager.GetInstance ().PlayItemSelectionMusic ();
	}

	public void OnEaringsSelection(int index){
		modelEaringsRef.sprite = earingsRef [index - 1];
		Constants.EARINGS_INDEX = index;

		SoundManager.GetInstance ().PlayItemSelectionMusic ();
	}

	public void OnEyesSelection(int index){
		modelEyesRef.sprite = eyesRef [index - 1];
		Constants.EYES_INDEX = index;

		SoundManager.GetInstance ().PlayItemSelectionMusic ();
	}
	#endregion

	#region HAIR SECTION 

	/// <summary>
	/// Reloads the style buttons for the new colour before moving from the colour panel to the
	/// style panel.
	/// </summary>
	public void OnHairColourSelection(int index){
		Constants.HAIR_COLOUR_INDEX = index;
		LoadHairStyleRef ();
		hairColourRef.gameObject.SetActive (false);
		hairStylrRef.gameObject.SetActive (true);
		SoundManager.GetInstance ().PlayItemSelectionMusic ();
	}

	/// <summary>
	/// Colour 1 starts at 0, colour 2 at 10 and any other at 20. With ten slots, colour 2 copies
	/// allHairRef[10..19].
	/// </summary>
	private void LoadHairStyleRef(){
		int hIndex = 0;
		if (Constants.HAIR_COLOUR_INDEX == 1) {
			hIndex = 0;
		} else if (Constants.HAIR_COLOUR_INDEX == 2) {
			hIndex = 10;
		} else {
			hIndex = 20;
		}

		for (int i = 0; i < hairsRef.Count; i++) {
			hairsRef [i] = allHairRef [hIndex];
			hairStyleButtonRef [i].sprite = allHairRef [hIndex];
			hIndex += 1;
		}
	}

	/// <summary>
	/// Reads the list filled by LoadHairStyleRef, so it shows the last colour's styles, or the list
	/// as assigned if no colour has been picked.
	/// </summary>
	public void OnHairStyleSelection(int index){
		modelHairRef.sprite = hairsRef [index - 1];
		Constants.HAIR_STYLE_INDEX = index;

		SoundManager.GetInstance ().PlayItemSelectionMusic ();
	}
	#endregion

}
