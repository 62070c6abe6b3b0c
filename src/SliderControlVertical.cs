using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The community list: a column of level tiles, a hundred at most, from a tab's first level number.
/// </summary>
public class SliderControlVertical : MonoBehaviour {
	public static SliderControlVertical mee;
	public GUIText dataErrorText;

	void Awake () {
		mee = this;
	}

	/// <summary>
	/// Lays a tile for each level of the list from number first (1-based), at most 100.
	/// </summary>
	public void createTiles(int first)
	{
		List<LVO> levels = MironoJsonListParser.AllUserLevelsList;
		dataErrorText.text = string.Empty;
		if (levels.Count < first)
		{
			dataErrorText.text = "No levels from " + first + " on";
			return;
		}
		for (int i = first - 1; i < levels.Count && i < first + 99; i++)
		{
			GameObject tile = Instantiate(Resources.Load("Downloadlevelsicon"), new Vector3(.01f, .01f - (i - first + 1)/5.3f, 1), Quaternion.identity) as GameObject;
			tile.name = "tile" + (i + 1);
			tile.transform.parent = transform;
			tile.GetComponent<prevDonloaded>().levelName = levels[i].levelname;
		}
	}

	public void clearTiles()
	{
		foreach (Transform tile in transform)
		{
			Destroy(tile.gameObject);
		}
	}
}
