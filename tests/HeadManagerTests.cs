/*
 * Drives the head screen through its public buttons and checks what the model and panels show
 * afterward, using a HeadManager built by HeadScreenLoader.Load. Each list holds blank sprites
 * named after the list and place, so a test can tell which entry landed on the model. Picks are
 * 1-based while the lists are 0-based, so most expected entries are block offset plus pick minus
 * one. The sound test reads Console output, because the stub AudioSource prints each clip it
 * plays.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Loader;
using UnityEngine;
using Xunit;

/// <summary>
/// Constants and the sound's instance are static: the tests stay in one class, run one at a time.
/// </summary>
public class HeadManagerTests {

	/// <summary>
	/// xUnit makes a new class instance for each test, so each test gets a freshly loaded screen,
	/// and its SoundManager becomes the static instance.
	/// </summary>
	private readonly HeadManager head = HeadScreenLoader.Load ();

	/// <summary>
	/// The canvases are checked in this fixed order, so several open canvases must be passed in the
	/// same order; an empty call means none is enabled.
	/// </summary>
	private void AssertOnlyOpen(params Canvas[] open){
		Canvas[] canvases = { head.headCanvasRef, head.faceCanvasRef, head.eyesCanvasRef, head.hairsCanvasRef,
			head.glassesCanvasRef, head.earingsCanvasRef, head.necklaceCanvasRef };
		Assert.Equal (open, canvases.Where (canvas => canvas.enabled));
	}

	[Fact]
	public void PanelsOpenOneAtATime(){
		// Stub canvases start enabled, so this passes only if waking the screen disables every
		// one.
		AssertOnlyOpen ();
		head.EnableHeadCanvas ();
		AssertOnlyOpen (head.headCanvasRef);
		head.OnFace ();
		AssertOnlyOpen (head.faceCanvasRef);
		head.OnGlasses ();
		AssertOnlyOpen (head.glassesCanvasRef);
		Assert.True (head.modelGlassesRef.gameObject.activeSelf);
		head.OnEyes ();
		AssertOnlyOpen (head.eyesCanvasRef);
		Assert.False (head.modelGlassesRef.gameObject.activeSelf);
		Assert.True (head.modelEyesRef.gameObject.activeSelf);
		head.OnHairs ();
		AssertOnlyOpen (head.hairsCanvasRef);
		head.OnEarings ();
		AssertOnlyOpen (head.earingsCanvasRef);
		head.OnNecklace ();
		AssertOnlyOpen (head.necklaceCanvasRef);
		Assert.False (head.modelScarfRef.gameObject.activeSelf);
		Assert.True (head.modelNecklaceRef.gameObject.activeSelf);
	}

	[Fact]
	public void AlphabetsSwapForNecklacesInTheOpenPanel(){
		GameObject[] necklaces = { head.necklaceObjRef, head.next_necklace, head.prev_necklace };
		GameObject[] alphabets = { head.alphabetsObjRef, head.next_alphabet, head.prev_alphabet };
		head.OnNecklace ();
		Assert.All (necklaces, o => Assert.True (o.activeSelf));
		Assert.All (alphabets, o => Assert.False (o.activeSelf));
		head.OnAlphabets ();
		Assert.All (necklaces, o => Assert.False (o.activeSelf));
		Assert.All (alphabets, o => Assert.True (o.activeSelf));
		AssertOnlyOpen (head.necklaceCanvasRef);
	}

	[Fact]
	public void FaceSelectionPutsFaceOnModelAndStoresIt(){
		head.OnFaceSelection (2);
		Assert.Same (head.facesRef [1], head.modelFaceRef.sprite);
		Assert.Equal (2, Constants.FACE_INDEX);
	}

	// The face's second eyes are its default; the eyes panel loads its block and shows eyesRef [FACE_INDEX - 1].
	[Theory]
	[InlineData (1, 0)]
	[InlineData (2, 4)]
	[InlineData (3, 8)]
	public void EachFaceUsesItsEyesBlock(int face, int offset){
		// For face 2 the offset is 4: the model first gets allEyesRef [5], the block is allEyesRef
		// [4..7], and the model then shows allEyesRef [4 + 2 - 1], the same sprite.
		head.OnFaceSelection (face);
		Assert.Same (head.allEyesRef [offset + 1], head.modelEyesRef.sprite);
		head.OnEyes ();
		Assert.Equal (head.allEyesRef.GetRange (offset, 4), head.eyesRef);
		Assert.Equal (head.eyesRef, head.eyesButtons.Select (button => button.sprite));
		Assert.Same (head.allEyesRef [offset + face - 1], head.modelEyesRef.sprite);
	}

	[Fact]
	public void EyesPanelOpensBeforeAnyFaceIsPicked(){
		// A fresh copy of the scripts, whose Constants are as at the game's start.
		AssemblyLoadContext game = new AssemblyLoadContext (null, true);
		game.LoadFromAssemblyPath (typeof (HeadManager).Assembly.Location);
		Type loader = game.LoadFromAssemblyPath (typeof (HeadScreenLoader).Assembly.Location).GetType ("HeadScreenLoader");
		// The screen comes from the other context, so its type differs from the test's own
		// HeadManager and it is handled as dynamic.
		dynamic fresh = loader.GetMethod ("Load").Invoke (null, null);
		fresh.OnEyes ();
		// With FACE_INDEX at 1 the first block is used, and entry 0 + 1 - 1 is shown.
		Assert.Equal ("allEyesRef[0]", (string)fresh.modelEyesRef.sprite.name);
	}

	[Fact]
	public void EyesSelectionPutsEyesOfTheBlockOnModel(){
		head.OnFaceSelection (2);
		head.OnEyes ();
		head.OnEyesSelection (3);
		// Face 2 gives offset 4, and eyes pick 3 gives allEyesRef [4 + 3 - 1] = allEyesRef [6].
		Assert.Same (head.allEyesRef [6], head.modelEyesRef.sprite);
		Assert.Equal (3, Constants.EYES_INDEX);
	}

	[Fact]
	public void GlassesSelectionWearsThemAndPickingTheWornOnesTakesThemOff(){
		head.OnGlassSelection (1);
		head.OnGlassSelection (2);
		Assert.True (head.modelGlassesRef.enabled);
		Assert.Same (head.glassesRef [1], head.modelGlassesRef.sprite);
		Assert.Equal (2, Constants.GLASSES_INDEX);
		// Picking the pair already worn takes it off; picking it once more puts it back.
		head.OnGlassSelection (2);
		Assert.False (head.modelGlassesRef.enabled);
		head.OnGlassSelection (2);
		Assert.True (head.modelGlassesRef.enabled);
	}

	[Fact]
	public void NecklaceSelectionPutsNecklaceOnModelAndStoresIt(){
		head.OnNecklaceSelection (2);
		Assert.Same (head.necklaceRef [1], head.modelNecklaceRef.sprite);
		Assert.Equal (2, Constants.NECKLACE_INDEX);
	}

	[Fact]
	public void EaringsSelectionPutsEaringsOnModelAndStoresThem(){
		head.OnEaringsSelection (3);
		Assert.Same (head.earingsRef [2], head.modelEaringsRef.sprite);
		Assert.Equal (3, Constants.EARINGS_INDEX);
	}

	[Fact]
	public void HairColourLoadsItsStylesThenStyleGoesOnModel(){
		head.OnHairs ();
		Assert.True (head.hairColourRef.activeSelf);
		Assert.False (head.hairStylrRef.activeSelf);
		head.OnHairColourSelection (2);
		Assert.Equal (2, Constants.HAIR_COLOUR_INDEX);
		Assert.False (head.hairColourRef.activeSelf);
		Assert.True (head.hairStylrRef.activeSelf);
		head.OnHairStyleSelection (4);
		// Colour 2 starts its block at 10, so style 4 is allHairRef [10 + 4 - 1] = allHairRef
		// [13].
		Assert.Same (head.allHairRef [13], head.modelHairRef.sprite);
		Assert.Equal (4, Constants.HAIR_STYLE_INDEX);
	}

	[Theory]
	[InlineData (1, 0)]
	[InlineData (3, 20)]
	public void EachHairColourUsesItsStylesBlock(int colour, int offset){
		head.OnHairColourSelection (colour);
		// Each colour has ten styles, so colour 3 begins at 20, the last block of the thirty
		// loaded sprites.
		Assert.Equal (head.allHairRef.GetRange (offset, 10), head.hairsRef);
		Assert.Equal (head.hairsRef, head.hairStyleButtonRef.Select (button => button.sprite));
	}

	[Fact]
	public void EveryPickPlaysTheSelectionSound(){
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		head.OnFaceSelection (1);
		head.OnEyesSelection (1);
		head.OnGlassSelection (1);
		head.OnNecklaceSelection (1);
		head.OnEaringsSelection (1);
		head.OnHairColourSelection (1);
		head.OnHairStyleSelection (1);
		Console.SetOut (console);
		// Counts the printed clip names by splitting on them: seven picks should give seven
		// sounds.
		Assert.Equal (7, output.ToString ().Split ("sound: itemSelection").Length - 1);
	}
}
