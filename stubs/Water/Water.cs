// Stand-in for Unity's standard water (PlanarReflection, WaterBase), a renderer that is not rebuilt:
// each records the tile and camera that it was asked to render for.
using UnityEngine;

public class PlanarReflection : MonoBehaviour
{
	public Transform renderedTile;
	public Camera renderedCamera;
	public void WaterTileBeingRendered(Transform tr, Camera currentCam) { renderedTile = tr; renderedCamera = currentCam; }
}

public class WaterBase : MonoBehaviour
{
	public Transform renderedTile;
	public Camera renderedCamera;
	public void WaterTileBeingRendered(Transform tr, Camera currentCam) { renderedTile = tr; renderedCamera = currentCam; }
}
