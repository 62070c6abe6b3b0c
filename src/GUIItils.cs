using UnityEngine;

public class GUIItils {

	/// <summary>
	/// Sizes the GUITexture of the active object of that name for a 1280 by 720 layout, as Editortarget
	/// sizes its controls; null where there is none.
	/// </summary>
	public static GUITexture FindAndFit(string name)
	{
		GameObject obj = GameObject.Find(name);
		if (obj == null || obj.guiTexture == null)
		{
			return null;
		}
		GUITexture tex = obj.guiTexture;
		Guitexscale.buttoncalculations(tex.pixelInset.width, tex.pixelInset.height, 1280f, 720f);
		tex.pixelInset = new Rect(0, 0, Screen.width/Guitexscale.ydashval, Screen.width/Guitexscale.zval);
		return tex;
	}
}
