/*
 * Shows a chosen texture on one of four rider parts, helmet, jersey, pack and paint, by setting
 * the part's material main texture. Each method indexes its kind's array with a count from Menu
 * minus one.
 */
using UnityEngine;

/// <summary>
/// The rider preview: shows item n of a kind (element n-1 of its textures) on the preview's part.
/// </summary>
public class Helmetchange : MonoBehaviour {
	public Renderer helmet;
	public Texture[] helmettextures;
	public Renderer jersey;
	public Texture[] jerseytextures;
	public Renderer pack;
	public Texture[] packtextures;
	public Renderer paint;
	public Texture[] painttextures;

	/// <summary>
	/// View methods read Menu's helmetcount-style fields, Change methods its counthelmet-style
	/// ones; either count must run from 1 to the array's length, or the index throws.
	/// </summary>
	public void Viewhelmettexture () { helmet.material.mainTexture = helmettextures[Menu.helmetcount - 1]; }
	public void Viewjersytexture () { jersey.material.mainTexture = jerseytextures[Menu.jerseycount - 1]; }
	public void Viewpacktexture () { pack.material.mainTexture = packtextures[Menu.packcount - 1]; }
	public void Viewpainttexture () { paint.material.mainTexture = painttextures[Menu.paintcount - 1]; }

	public void Changehelmettexture () { helmet.material.mainTexture = helmettextures[Menu.counthelmet - 1]; }
	public void Changejersytexture () { jersey.material.mainTexture = jerseytextures[Menu.countjersey - 1]; }
	public void Changepacktexture () { pack.material.mainTexture = packtextures[Menu.countpack - 1]; }
	public void Changepainttexture () { paint.material.mainTexture = painttextures[Menu.countpaint - 1]; }
}
