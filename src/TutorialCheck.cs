using UnityEngine;

/// <summary>
/// The level editor's tutorial: a popup of steps, tapped on, that waits at steps 0, 4 and 7 for the
/// piece Inventory checks.
/// </summary>
public class TutorialCheck : MonoBehaviour {
	public static bool inTutorialMoode;
	public static int HelpCount;
	// BoxBiglThin's case in Inventory holds the tutorial's next step; the files name no piece for the
	// other two steps, so two of the bar's pieces are picked: Ramp and Curve90.
	public static string[] ObjecttoSelect = new string[] { "BoxBiglThin", "Ramp", "Curve90" };
	public static TutorialCheck mee;
	public GUITexture MainPopUp;
	public GUITexture helpArrow;
	public Texture[] allTextures;
	public Texture[] Arrowdirection;
	public GameObject[] planess;

	void Start () {
		mee = this;
		inTutorialMoode = true;
		HelpCount = 0;
		MainPopUp.texture = allTextures[0];
	}

	void Update () {
		if (Input.GetMouseButtonDown(0) && MainPopUp.HitTest(Input.mousePosition) && HelpCount != 0 && HelpCount != 4 && HelpCount != 7 && HelpCount + 1 < allTextures.Length)
		{
			HelpCount++;
			MainPopUp.texture = allTextures[HelpCount];
		}
	}

	void OnDestroy () {
		inTutorialMoode = false;
	}
}
