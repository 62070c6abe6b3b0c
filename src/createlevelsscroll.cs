/*
 * Builds one tile under createbuttonsholder for each level name in the underscore-separated
 * PlayerPrefs string "createulevels". Each tile's prevCreated component is given its level name.
 * Start stores the instance in the static mee so that other scripts can call setCreatedItems.
 */
using UnityEngine;

public class createlevelsscroll : MonoBehaviour {

	GameObject[] Tiles= new GameObject[20];
	public GameObject createbuttonsholder;
	GUITexture hitareaforbuttons;
	int count;
	public float alphaa=1;
	int newCount=1;
	public Texture[] aaa;

	public static  createlevelsscroll mee =null;
	public static bool createlvledit;
	
	void Start () 
	{
		mee =this;
	}
	public void setCreatedItems()
    {
		print("creating previous level box Items" + PlayerPrefs.GetString("createulevels"));

		string[] listOfCreatedLevels=PlayerPrefs.GetString("createulevels").Split('_');

		for (int  i= 0; i< listOfCreatedLevels.Length ; i++)
		{
			
			// Pieces of two characters or fewer are skipped, including the empty pieces left by
			// leading, trailing or doubled underscores; i still advances, so a skipped piece
			// leaves a gap in the row.
			if (listOfCreatedLevels[i].Length >2)
			{

				// x is 0.01 + i/5.3, so the piece at i = 2 is placed at about 0.387; tiles are
				// named by index plus one.
				GameObject tile= Instantiate(Resources.Load("Createlvlgroup"),new Vector3 (.01f+i/5.3f,.01f,1),Quaternion.identity) as GameObject ;
				tile.name="tile"+(i+1);
				
				tile.transform.parent=createbuttonsholder.transform;
				print(tile+"ffff"+listOfCreatedLevels[i]+"iteams");
				tile.GetComponent<prevCreated>().levelName=listOfCreatedLevels[i];
				
			}
		}
	}

	void Update () {
	}
}
