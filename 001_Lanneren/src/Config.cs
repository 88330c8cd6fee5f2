/*
 * Holds process-wide static settings: the shared Field, atlas folder, cell and field sizes, floor
 * limits, step sizes and current GUI state.
 */
using UnityEngine;

public class Config
{
	public static Field field = null;
	public static string DEFAULT_ATLAS_FOLDER;
	/// <summary>
	/// These fields have no initializers, so until something assigns them the numbers read as zero
	/// and the folder as null.
	/// </summary>
	public static float CELL_SIZE;
	public static int FIELD_SIZE_X;
	public static int FIELD_SIZE_Z;
	public static int FIELD_SIZE_Y;
	public static float MAX_FLOOR;
	public static float MIN_FLOOR;
	public static float FLOOR_SIZE_STEP;
	public static float PROP_Y_STEP_SIZE;

	public static int CURRENT_GUI_ROTATAIN;
	public static float CURRENT_GUI_FLOOR;
}
