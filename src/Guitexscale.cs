using UnityEngine;

/// <summary>
/// Scales a GUI image laid out for pageres pixels of width, with Menu_Vallavex's formulas; the results
/// are read from the static fields.
/// </summary>
public class Guitexscale : MonoBehaviour {
	public static float xval;
	public static float xdashval;
	public static float ydashval;
	public static float zval;

	public static void buttoncalculations(float buttonwidth, float buttonheight, float pageres, float minscreen)
	{
		xval = buttonwidth/buttonheight;
		xdashval = buttonwidth * minscreen / pageres;
		ydashval = minscreen/xdashval;
		zval = xval * ydashval;
	}
}
