/*
 * Runs a timed intro: four story pages, then four control hints shown one at a time, each stage
 * scheduled by the one before it through Invoke. Start reads the "tutorialshown" preference,
 * setting it to 1 when the key is missing. A value of 1 plays the story; any other value skips
 * straight to the button positions that the story ends with. StartHelp1 and StartHelp5 store 2, so
 * once the hints begin, later launches skip the story.
 */
using UnityEngine;

public class TutorialScreen : MonoBehaviour {
	public GameObject Acc;
 	public GameObject Brake;
	public GameObject Front;
	public GameObject Back;
 	
	public GameObject Black;
 	public GameObject StoryBg;
 	public GameObject Text1;
 	public GameObject Text2;
 	public GameObject Text3;
 	public GameObject Text4;
 	
 	public GameObject AccBtn;
 	public GameObject BrakeBtn;
 	public GameObject FrontBtn;
 	public GameObject BackBtn;
 	/// <summary>
 	/// Hides every story and hint object so nothing shows before the Invoke chain turns each one
 	/// on.
 	/// </summary>
 	void Awake () {
 		Acc.SetActive(false);
		Brake.SetActive(false);
		Front.SetActive(false);
		Back.SetActive(false);
		
		Black.SetActive(false);
		StoryBg.SetActive(false);
		Text1.SetActive(false);
		Text2.SetActive(false);
		Text3.SetActive(false);
		Text4.SetActive(false);
		
		
 	}
	
	// Use this for initialization
	void Start () {
 	PlayerPrefs.SetInt("tutorialscreen",1);	
 	
 	if(!PlayerPrefs.HasKey("tutorialshown"))
 	{
 	PlayerPrefs.SetInt("tutorialshown",1);	
 	}
 	
 	if(PlayerPrefs.GetInt("tutorialshown") == 1)
 	{
 	// On the story path AccBtn and BrakeBtn move to x 2.5 and FrontBtn and BackBtn to x -2.5, away
 	// from the 0.9 and 0.01 positions that StartStory5 later returns them to.
 	iTween.MoveTo(AccBtn,iTween.Hash("x",2.5f,"easetype", iTween.EaseType.linear));	
 	iTween.MoveTo(BrakeBtn,iTween.Hash("x",2.5f,"easetype", iTween.EaseType.linear));	
 	
 	iTween.MoveTo(FrontBtn,iTween.Hash("x",-2.5f,"easetype", iTween.EaseType.linear));	
 	iTween.MoveTo(BackBtn,iTween.Hash("x",-2.5f,"easetype", iTween.EaseType.linear));	
 	
 // Invoke finds methods by their string name, so renaming any Story or Help method breaks the
 // chain without a compile error.
 Invoke("StartStory1",1);
 	
 	}
 	else
 	{
 	iTween.MoveTo(AccBtn,iTween.Hash("x",0.9f,"easetype", iTween.EaseType.linear));	
 	iTween.MoveTo(BrakeBtn,iTween.Hash("x",0.9f,"easetype", iTween.EaseType.linear));	
 	
 	iTween.MoveTo(FrontBtn,iTween.Hash("x",0.01f,"easetype", iTween.EaseType.linear));	
 	iTween.MoveTo(BackBtn,iTween.Hash("x",0.01f,"easetype", iTween.EaseType.linear));
 		
 	
 	}
 	
	GameConfigs.mee.HideBanner();	
	}
 	
	void StartStory1()
	{
	Black.SetActive(true);
	StoryBg.SetActive(true);
	Text1.SetActive(true);
	Text2.SetActive(false);
	Text3.SetActive(false);
	Text4.SetActive(false);
	
	
	
	// Traced from Start, the story pages appear at 1, 5, 12 and 17 seconds, StartStory5 runs at 27
	// and the first hint at 29.
	Invoke("StartStory2",4);	
		
	}
	
	void StartStory2()
	{
	
	Black.SetActive(true);
	StoryBg.SetActive(true);
	Text1.SetActive(false);
	Text2.SetActive(true);
	Text3.SetActive(false);
	Text4.SetActive(false);
	
	
	Invoke("StartStory3",7);
	}
	
	void StartStory3()
	{
	Black.SetActive(true);
	StoryBg.SetActive(true);
	Text1.SetActive(false);
	Text2.SetActive(false);
	Text3.SetActive(true);
	Text4.SetActive(false);
	
	
	
	Invoke("StartStory4",5);	
	}
	
	void StartStory4()
	{
	Black.SetActive(true);
	StoryBg.SetActive(true);
	Text1.SetActive(false);
	Text2.SetActive(false);
	Text3.SetActive(false);
	Text4.SetActive(true);
	
	
	Invoke("StartStory5",10);
	}
	
	void StartStory5()
	{
	Black.SetActive(false);
	StoryBg.SetActive(false);
	Text1.SetActive(false);
	Text2.SetActive(false);
	Text3.SetActive(false);
	Text4.SetActive(false);
	
	
	Invoke("StartHelp1",2);
	iTween.MoveTo(AccBtn,iTween.Hash("x",0.9f,"easetype", iTween.EaseType.linear));	
 	iTween.MoveTo(BrakeBtn,iTween.Hash("x",0.9f,"easetype", iTween.EaseType.linear));	
 	
 	iTween.MoveTo(FrontBtn,iTween.Hash("x",0.01f,"easetype", iTween.EaseType.linear));	
 	iTween.MoveTo(BackBtn,iTween.Hash("x",0.01f,"easetype", iTween.EaseType.linear));
	}		
	
	
	
	void StartHelp1()
	{
	// Stored here as well as at the end, so quitting during the hints still skips the story next
	// time; quitting before this point leaves 1 and the story replays.
	PlayerPrefs.SetInt("tutorialshown",2);	
	
	Acc.SetActive(true);
	Brake.SetActive(false);
	Front.SetActive(false);
	Back.SetActive(false);
	
	
	
	// Each hint stays up for 3 seconds, so StartHelp5 clears the last one 12 seconds after
	// StartHelp1.
	Invoke("StartHelp2",3);
	}
	
	
	void StartHelp2()
	{
	Acc.SetActive(false);
	Brake.SetActive(true);
	Front.SetActive(false);
	Back.SetActive(false);
	
	
	
	Invoke("StartHelp3",3);
	}
	
	void StartHelp3()
	{
	Acc.SetActive(false);
	Brake.SetActive(false);
	Front.SetActive(true);
	Back.SetActive(false);
	
	
	
	
	Invoke("StartHelp4",3);
	
	}
	
	void StartHelp4()
	{
	Acc.SetActive(false);
	Brake.SetActive(false);
	Front.SetActive(false);
	Back.SetActive(true);
	
	Invoke("StartHelp5",3);
	}
	
	void StartHelp5()
	{
	Acc.SetActive(false);
	Brake.SetActive(false);
	Front.SetActive(false);
	Back.SetActive(false);
	
	PlayerPrefs.SetInt("tutorialshown",2);	
	
	}	
	
	
}
