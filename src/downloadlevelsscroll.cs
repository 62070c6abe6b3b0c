/*
 * Builds one tile under downloadbuttonsholder for each name in the underscore-separated
 * PlayerPrefs string "ulevels". Each tile's prevDonloaded is given the level name and a texture
 * from aa, chosen by that level's saved "<name>skyboxnumber" int. Start stores the instance in the
 * static mee for other scripts.
 */
using UnityEngine;

public class downloadlevelsscroll : MonoBehaviour {

	public GameObject downloadbuttonsholder;
	GUITexture hitareaforbuttons;
	int count;
	public float alphaa=1;
	int newCount=1;
	public Texture[] aa;
	
	public static  downloadlevelsscroll mee =null;

	void Start () 
	{
		mee =this;
	}
	public void setDownloadedItems()
    {
		// No length filter is applied, so an empty "ulevels" still splits into one empty name and
		// produces one tile.
		string[] listOfDownloadedLevels=PlayerPrefs.GetString("ulevels").Split('_');
		print("user player pref==" + PlayerPrefs.GetString("ulevels"));
		for (int  i= 0; i< listOfDownloadedLevels.Length ; i++)
		{
			GameObject tile= Instantiate(Resources.Load("Downloadlevelsicon"),new Vector3 (.01f+i/5.3f,.01f,1),Quaternion.identity) as GameObject ;
			tile.name="tile"+(i+1);
			
			tile.transform.parent=downloadbuttonsholder.transform;
			
			tile.GetComponent<prevDonloaded>().levelName=listOfDownloadedLevels[i];
			// A level with no saved skybox number reads 0 and gets aa[0]; any saved value must be
			// below aa.Length.
			tile.GetComponent<prevDonloaded>().myLvlGui.texture=aa[PlayerPrefs.GetInt(listOfDownloadedLevels[i]+"skyboxnumber")];
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
