/*
 * Initializes Unity Ads with androidGameId and testMode when the platform supports ads; the
 * isInitialized check skips a repeat initialization.
 */
using UnityEngine; 
using UnityEngine.Advertisements;

public class UnityAdsExample : MonoBehaviour
{
	
	[SerializeField] bool   testMode = false;
	
	[SerializeField] private string androidGameId = "YOUR_ANDROID_GAME_ID";
	[SerializeField] private string iosGameId = "YOUR_IOS_GAME_ID";

	private void Start()
	{

		if (Advertisement.isSupported && !Advertisement.isInitialized) 
		{ 
			Advertisement.Initialize(androidGameId, testMode); 
		} 
			
	}
	

}
