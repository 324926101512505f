/// <summary>
/// The picks shared between the dress-up panels.
/// </summary>
public static class Constants {

	// Starts at 1: the eyes panel reads eyesRef [FACE_INDEX - 1] before any face is picked.
	public static int FACE_INDEX = 1;
	public static int EYES_INDEX;
	public static int GLASSES_INDEX;
	public static int NECKLACE_INDEX;
	public static int EARINGS_INDEX;
	public static int HAIR_COLOUR_INDEX;
	public static int HAIR_STYLE_INDEX;
}
