/*
 * Downloads the shared list of user-made levels page by page, and the daily challenge level name,
 * into static fields. Start and getAllUserLevelData both clear the list and begin at page 0. Each
 * finished page starts the next coroutine until ten pages are loaded, or until a page has no
 * alldata array or cannot be parsed, which forces the counter to 100. A network error ends the
 * chain at that page. The file also holds base64 binary serialization helpers and a random
 * uppercase string generator.
 */
using UnityEngine;
using System.Collections;

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using System.Runtime.Serialization.Formatters.Binary; //new styel formater
using System.Runtime.Serialization; //only for serilizeion

using Boomlagoon.JSON;


public class MironoJsonListParser : MonoBehaviour {

/// <summary>
/// Set in Start; getAllUserLevelData goes through it, so it must not be called before Start has
/// run.
/// </summary>
public static MironoJsonListParser mee;
/// <summary>
/// Each page is appended; a fetch from the first page empties the list first.
/// </summary>
public static List<LVO> AllUserLevelsList = new List<LVO>();
public static string dailyChallengelevelName = string.Empty;

/// <summary>
/// Page index of the next request, and also the stop flag, forced to 100 when a page yields
/// nothing.
/// </summary>
private int hundredCounter;
	// Use this for initialization
	void Start () {
	hundredCounter = 0;
	mee = this;
	AllUserLevelsList.Clear();
	mee.StartCoroutine(getTopLevelsList(hundredCounter));
	mee.StartCoroutine("getDailyChallenge");
	print("random number="+RandomString(5));
	}
	
	public static void getAllUserLevelData(){
		mee.hundredCounter = 0;
		AllUserLevelsList.Clear();
		mee.StartCoroutine(mee.getTopLevelsList(mee.hundredCounter));	
	}
	
	IEnumerator getTopLevelsList(int page){

		Debug.Log("balatm Loading Data from php");
		
		string url = "http://levels-server.example/game/list_new.php?need="+page; 
		
		WWW downloader = new WWW(url);
		print("loading list w8.."+url);
		yield return downloader;
		if (downloader.error == null)
		{
		
		JSONObject jsonObject = JSONObject.Parse(downloader.text);	
			
		if (jsonObject == null)
		{
			hundredCounter = 100;//stop looping..
			Debug.LogError("Failed to parse string, JSONObject == null");

		}
		else
		{
		Debug.Log("Succesfully created JSONObject"+jsonObject.ToString());
		
		
		JSONArray alldata = jsonObject.GetArray("alldata");
				
		if(alldata != null)
		{
				
		for(int i=0;i<alldata.Length;i++)
		{
		
		LVO templv  = new LVO();
		
		JSONObject tempJobj = alldata[i].Obj;
				
		templv.uname = tempJobj.GetString("uname");
		templv.levelname = tempJobj.GetString("levelname");
		templv.played = tempJobj.GetString("played");
				
		// stars is optional and arrives as text; entries without it leave stars unset.
		if(tempJobj.ContainsKey("stars")){
			templv.stars = Int32.Parse(tempJobj.GetString("stars"));
		}
		
		AllUserLevelsList.Add(templv);
		}
		}
		else{
		hundredCounter = 100;//stop looping..
		print("List User leves not Availble Database empty...");
		}  
		
		
		// Example: after page 0 the counter becomes 1 and page 1 is fetched; after page 9 it
		// becomes 10 and loading stops. A failed page reaches here as 100, becomes 101, and stops.
		hundredCounter++;
		if(hundredCounter <10){
		print("mirono loading next 100 data="+hundredCounter);
		mee.StartCoroutine(getTopLevelsList(hundredCounter));
		}
		else{
		print("mirono all list data loading done..");
		}
		}
		}
		else
		{
		Debug.Log("balatm error getting top levels data " + downloader.error + downloader.text);
		}
		
	}
	
	
	
	IEnumerator getDailyChallenge(){

		Debug.Log("balatm Loading Data from php");
		
		WWW downloader = new WWW("http://levels-server.example/game/dailychanllenge.php");
		yield return downloader;
		if (downloader.error == null)
		{
		dailyChallengelevelName = downloader.text;//updating the daily challlenge mt levelname.. ..
		print("dailyChallengelevelName="+dailyChallengelevelName);
		}
		else
		{
		Debug.Log("balatm error getting daily challenge data " + downloader.error + downloader.text);
		}
		
	}	

	/// <summary>
	/// Uses BinaryFormatter, so T must be serializable, and returns the bytes as base64 text for
	/// StrToObject to read back.
	/// </summary>
	public static string ObjectToStr<T>(T _saveMe) {

		BinaryFormatter binFormatter = new BinaryFormatter();
	    MemoryStream mStream = new MemoryStream();

	    binFormatter.Serialize(mStream, _saveMe);

	    return System.Convert.ToBase64String(mStream.ToArray());
  

	}

	//here T is a generic type. usage e.g.: StrToObject<save>(_data);
	//this will convert a base64 string to any class you pass it
	public static T StrToObject<T>(string _data) where T : class {

	    // Null or empty input throws instead of returning null. A wrong type yields null through
	    // the as cast, while bad base64 or bad data is rethrown with only its message.
	    if (string.IsNullOrEmpty(_data) == false) {

	        BinaryFormatter binFormatter = new BinaryFormatter();

	        try {
	            MemoryStream mStream = new MemoryStream(System.Convert.FromBase64String(_data));

	            return binFormatter.Deserialize(mStream) as T;
	        } catch (Exception _ex) {
	            throw new Exception(_ex.Message);
	        }
	    }
	    throw new Exception("_data is null or empty");
	}

     public static string RandomString(int size)
        {
            var builder = new StringBuilder();
            var random = new System.Random();
            for (int i = 0; i < size; i++)
            {
                // NextDouble is in [0,1), so 26 times it plus 65 floors to 65..90, the codes for A
                // to Z.
                char ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                builder.Append(ch);
            }

           return builder.ToString();
        }
	
}

public class BaseObj
{
public string name = string.Empty;
public int xx;
public int yy;
public int zz;
	
}
