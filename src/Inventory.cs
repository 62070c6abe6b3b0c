/*
 * Draws a horizontally scrolling strip of 30 texture-styled buttons across the top of the screen
 * while testing mode is off. Clicking a button records its index, and unless the editor is paused,
 * checkButtonsClick turns that index into a piece name and creatObject spawns that prefab from
 * Resources in front of the camera under the mouse. Each spawned piece is added to
 * MainView.allobjs, and the RTControllers object moves onto it. In tutorial mode, creatObject
 * accepts only the piece the current TutorialCheck step expects and advances that shared state.
 * The strip scrolls by touch drags in Update, or by arrow buttons off Android, and the static
 * InventoryMoving flag reports this activity.
 */
using UnityEngine;

public class Inventory : MonoBehaviour {
/// <summary>
/// Filled in Start for slots 0 to 19 only, in the same order that checkButtonsClick uses, so slot i
/// is both the icon and the spawn choice of button i.
/// </summary>
Texture2D[] pieceTextures=new Texture2D[30];
string longString = "This is a long-ish string";
int totalObjs;
/// <summary>
/// One style per strip button; Start overwrites each normal background with the matching
/// pieceTextures slot, so any background set in the inspector is replaced.
/// </summary>
public GUIStyle[] gSty=new GUIStyle[30];
/// <summary>
/// Static world point 12 units along the mouse ray, recomputed on every spawn; most pieces are
/// placed 2 units below it.
/// </summary>
public static Vector2 point;
Ray ray;
private GameObject scenario1;
private GameObject scenario2;
private Transform bikeBody;
public static GameObject conformationPage;
public GUIStyle nextbtnStyle;
public GUIStyle prevbtnStyle;
GameObject tempp;
Vector3[] avertex;
/// <summary>
/// Horizontal offset of the strip, written by the scroll view, the arrow buttons and touch drags
/// alike.
/// </summary>
private Vector2 scrollPosition;
Touch touch;
int LoopCount;
public GUIStyle butStyle;
/// <summary>
/// When true, OnGUI draws nothing, hiding the whole strip and its arrows.
/// </summary>
public static bool IsTestingModeEnabled;
private Rect[] textRects = new Rect[30];
public GUIStyle bg;
/// <summary>
/// Holds "button" plus the index of the last clicked slot, for example "button13", and is read by
/// checkButtonsClick.
/// </summary>
string clickedButton;
Rect rect;
/// <summary>
/// Set true on strip clicks, arrow presses and drags inside the strip area; Update sets it back to
/// false on any other touch.
/// </summary>
public static bool InventoryMoving;
int bikePosX;

// Use this for initialization
void Start () {

// Index order here must match checkButtonsClick, so that slot 0 shows BoxBiglThin and also spawns
// BoxBiglThin.
pieceTextures[0]=Resources.Load("Inventory/BoxBiglThin") as Texture2D;
pieceTextures[1]=Resources.Load("Inventory/BoxSmallThin") as Texture2D;
pieceTextures[2]=Resources.Load("Inventory/Curve90") as Texture2D;
pieceTextures[3]=Resources.Load("Inventory/One4CircleSmall") as Texture2D;
pieceTextures[4]=Resources.Load("Inventory/One4Circle") as Texture2D;
pieceTextures[5]=Resources.Load("Inventory/Ramp") as Texture2D;
pieceTextures[6]=Resources.Load("Inventory/InsideCurve") as Texture2D;
pieceTextures[7]=Resources.Load("Inventory/SmallCone") as Texture2D;
pieceTextures[8]=Resources.Load("Inventory/HalfCircle") as Texture2D;
pieceTextures[9]=Resources.Load("Inventory/BoxAngle") as Texture2D;
pieceTextures[10]=Resources.Load("Inventory/BoxSmallThick") as Texture2D;
pieceTextures[11]=Resources.Load("Inventory/BoxBiglThick") as Texture2D;
pieceTextures[12]=Resources.Load("Inventory/HalfRamp") as Texture2D;
pieceTextures[13]=Resources.Load("Inventory/BigCone") as Texture2D;
pieceTextures[14]=Resources.Load("Inventory/CurveConeSmall") as Texture2D;
pieceTextures[15]=Resources.Load("Inventory/CurveConeLong") as Texture2D;
pieceTextures[16]=Resources.Load("Inventory/CircleRotater") as Texture2D;
pieceTextures[17]=Resources.Load("Inventory/circle") as Texture2D;
pieceTextures[18]=Resources.Load("Inventory/rocket") as Texture2D;
pieceTextures[19]=Resources.Load("Inventory/bomb") as Texture2D;

	conformationPage=GameObject.Find("conformationPage");

// Walks all 30 styles; slots 20 to 29 of pieceTextures were never loaded, so those buttons get a
// null background.
for(int i=0;i<30;i++)
{
gSty[i].normal.background=pieceTextures[i];
}
scenario1=GameObject.Find("scenario");
scenario2=GameObject.Find("scenario2");
}

/// <summary>
/// Plays a sound through Soundmanager, recomputes point from the mouse, applies tutorial gating to
/// name, and then spawns the matching prefab.
/// </summary>
void creatObject(string name)
{//checksound
GameObject.Find("Soundmanager").SendMessage("Checksound", 4);
ray=Camera.main.ScreenPointToRay(Input.mousePosition);
// For example, if point is (3, 5, z), most cases below place the piece at (3, 3, 0): y drops by 2
// and z is forced to 0.
point=ray.origin+ray.direction*12;
print("Obj to create :: "+name);

// Looked up once before the switch; each case moves it to the new piece's position.
GameObject tempController=GameObject.Find("RTControllers");
if(TutorialCheck.inTutorialMoode)
{
// Tutorial step 0 accepts only ObjecttoSelect[0]; it advances HelpCount to 1, swaps the popup
// texture to match, and repositions and retextures the help arrow.
if(TutorialCheck.HelpCount==0&&TutorialCheck.ObjecttoSelect[0]==name)
{
name=TutorialCheck.ObjecttoSelect[0];
TutorialCheck.HelpCount++;
TutorialCheck.mee.MainPopUp.texture=TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
TutorialCheck.mee.helpArrow.guiTexture.enabled=true;
TutorialCheck.mee.helpArrow.gameObject.transform.position=new Vector3(0.542f,0.62f,0);
TutorialCheck.mee.helpArrow.guiTexture.texture=TutorialCheck.mee.Arrowdirection[2];
// Hides the GUITexture of every child of Playarecontrols; this runs for each accepted tutorial
// pick and for every pick outside the tutorial.
foreach(Transform items in GameObject.Find("Playarecontrols").transform)
{
items.guiTexture.enabled=false;
}
}
else if(TutorialCheck.HelpCount==4&&TutorialCheck.ObjecttoSelect[1]==name)
{
// Tutorial step 4 accepts ObjecttoSelect[1], switches from plane 0 to plane 1 and advances
// HelpCount to 5.
TutorialCheck.mee.helpArrow.enabled=true;
TutorialCheck.mee.helpArrow.gameObject.transform.position=new Vector3(0.87f,0.30f,0);
name=TutorialCheck.ObjecttoSelect[1];
TutorialCheck.mee.planess[0].SetActive(false);
TutorialCheck.mee.planess[1].SetActive(true);
TutorialCheck.HelpCount++;
TutorialCheck.mee.MainPopUp.texture=TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
foreach(Transform items in GameObject.Find("Playarecontrols").transform)
{
items.guiTexture.enabled=false;
}
}
else if(TutorialCheck.HelpCount==7&&TutorialCheck.ObjecttoSelect[2]==name)
{
// Tutorial step 7 accepts ObjecttoSelect[2] and switches from plane 1 to plane 2, but leaves
// HelpCount unchanged.
TutorialCheck.mee.helpArrow.guiTexture.texture=TutorialCheck.mee.Arrowdirection[1];
TutorialCheck.mee.helpArrow.gameObject.transform.position=new Vector3(0.6f,0.50f,0);
name=TutorialCheck.ObjecttoSelect[2];
TutorialCheck.mee.planess[1].SetActive(false);
TutorialCheck.mee.planess[2].SetActive(true);
foreach(Transform items in GameObject.Find("Playarecontrols").transform)
{
items.guiTexture.enabled=false;
}
}
else
{
// Any other piece, or a pick at any other step, becomes "wrongselection". No case matches that
// name, so nothing spawns and the Playarecontrols children stay visible.
name="wrongselection";
}
}
else
{
foreach(Transform items in GameObject.Find("Playarecontrols").transform)
{
items.guiTexture.enabled=false;
}
}

		// Each case loads the prefab with the same name from Resources, names the clone after it,
		// tags it "Inventory" and registers it in MainView.allobjs. A name that matches no case
		// has no effect.
		switch(name)
		{
		case "BigCone":
		{	
		tempp=Instantiate(Resources.Load("BigCone")) as GameObject;
		tempp.transform.position=new Vector3(point.x,point.y-2,0);
		tempp.name="BigCone";
		tempp.tag="Inventory";  
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		case "BoxAngle":
		{	
		tempp=Instantiate(Resources.Load("BoxAngle")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="BoxAngle";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		case "BoxBiglThick":
		{	
		tempp=Instantiate(Resources.Load("BoxBiglThick")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="BoxBiglThick";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		case "BoxBiglThin":
		{	
		tempp=Instantiate(Resources.Load("BoxBiglThin")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="BoxBiglThin";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp); 
	    tempController.transform.position=tempp.transform.position; 
			// In the tutorial, placing BoxBiglThin also shows the help arrow, stores its y
			// position as the tween's actualPos, and enables both tween components on it.
			if(TutorialCheck.inTutorialMoode)
			{
				TutorialCheck.mee.helpArrow.enabled=true;
				TutorialCheck.mee.helpArrow.gameObject.transform.position=new Vector3(0.75f,0.58f,0);
				TutorialCheck.mee.helpArrow.guiTexture.texture=TutorialCheck.mee.Arrowdirection[2];
				tweenTexture.mee.actualPos=TutorialCheck.mee.helpArrow.gameObject.transform.position.y;
				TutorialCheck.mee.helpArrow.gameObject.GetComponent<tweenTexture>().enabled=true;
				TutorialCheck.mee.helpArrow.gameObject.GetComponent<iTween>().enabled=true;
			}
		}
		break;
		case "Curve90":
		{
		// Unlike the other cases, Curve90 is created directly at point with identity rotation,
		// with no 2-unit drop. Its z still becomes 0.
		tempp=Instantiate(Resources.Load("Curve90"),new Vector3(point.x,point.y,0),Quaternion.identity) as GameObject; 
                tempp.name="Curve90";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		case "CurveConeLong":
		{
		tempp=Instantiate(Resources.Load("CurveConeLong")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="CurveConeLong";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		case "CurveConeSmall":
		{
		tempp=Instantiate(Resources.Load("CurveConeSmall")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="CurveConeSmall";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		case "HalfCircle":
		{
		tempp=Instantiate(Resources.Load("HalfCircle")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="HalfCircle";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		case "BoxSmallThin":
		{
		tempp=Instantiate(Resources.Load("BoxSmallThin")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="BoxSmallThin";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp); 
	    tempController.transform.position=tempp.transform.position; 
		}
		break;
		case "BoxSmallThick":
		{
		tempp=Instantiate(Resources.Load("BoxSmallThick")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="BoxSmallThick";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp); 
	    tempController.transform.position=tempp.transform.position; 
		}
		break;
		case "SmallCone":
		{
		tempp=Instantiate(Resources.Load("SmallCone")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="SmallCone";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp); 
	    tempController.transform.position=tempp.transform.position; 
		}
		break;
		case "Ramp":
		{
		tempp=Instantiate(Resources.Load("Ramp")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="Ramp";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		case "One4Circle":
		{
		tempp=Instantiate(Resources.Load("One4Circle")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="One4Circle";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		case "One4CircleSmall":
		{
		tempp=Instantiate(Resources.Load("One4CircleSmall")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="One4CircleSmall";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		case "InsideCurve":
		{
		tempp=Instantiate(Resources.Load("InsideCurve")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="InsideCurve";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		// Reached from button 18, whose icon comes from "Inventory/rocket".
		case "Booster":
		{
		tempp=Instantiate(Resources.Load("Booster")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="Booster";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp); 
	    tempController.transform.position=tempp.transform.position; 
		}
		break;

		case "CircleRotater":
		{
		tempp=Instantiate(Resources.Load("CircleRotater")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="CircleRotater";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;

		case "circle":
		{
		tempp=Instantiate(Resources.Load("circle")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="circle";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;

		case "Dynamite":
		{
		tempp=Instantiate(Resources.Load("Dynamite")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="Dynamite";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		case "SavePoint":
		{
		tempp=Instantiate(Resources.Load("SavePoint")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="SavePoint";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;

		case "HalfRamp":
		{
		tempp=Instantiate(Resources.Load("HalfRamp")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="HalfRamp";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		case "bomb":
		{
		tempp=Instantiate(Resources.Load("bomb")) as GameObject; 
                tempp.transform.position=new Vector3(point.x,point.y-2,0);
                tempp.name="bomb";
		tempp.tag="Inventory";   
		MainView.allobjs.Add(tempp);  
	    tempController.transform.position=tempp.transform.position;
		}
		break;
		}
}

/// <summary>
/// Lays out 30 buttons inside a 2900-wide content area. Slot i starts at Screen.width/22 +
/// i·(Screen.width/12), and each button is Screen.width/15 square, using integer division. For
/// example, at a width of 1200, slot i is at x = 54 + 100i and is 66 pixels wide.
/// </summary>
void OnGUI()
{

if(!IsTestingModeEnabled)
{
GUI.Box(new Rect(10,0,Screen.width-Screen.width/35,Screen.height/6.8f),string.Empty,bg);
// Both scrollbars are hidden by passing GUIStyle.none, so the returned scrollPosition is the only
// record of the offset.
scrollPosition=GUI.BeginScrollView(new Rect(20f,00f,Screen.width-Screen.width/14,120),scrollPosition,new Rect(20,0,2900,100),GUIStyle.none,GUIStyle.none);
for(int LoopCount=0;LoopCount<30;LoopCount++)
{	
		
	rect=new Rect((Screen.width/22+(LoopCount)*(Screen.width/12)),10,Screen.width/15,Screen.width/15);
	if(GUI.Button(rect,string.Empty,gSty[LoopCount]))
	{
		// Recorded even when the editor is paused, but nothing is spawned in that case.
		clickedButton="button"+LoopCount;
		// Clicks while the editor is paused still set clickedButton but spawn nothing.
		if(!Editortarget.ispaused)
		{		
		checkButtonsClick();
		InventoryMoving=true;
		}
	}
	
}
GUI.EndScrollView();

// Arrow buttons appear only off Android; on Android the strip moves only through touch drags in
// Update.
if(Application.platform!=RuntimePlatform.Android)
{   if(scrollPosition.x<=700)
	{
		// Next is offered while the offset is at most 700, so repeated presses stop at 800: 700
		// becomes 800, and the button then hides.
		if(GUI.Button(new Rect(Screen.width-180,100,50,50),string.Empty,nextbtnStyle))
		{
		print("clikinggg :: "+scrollPosition.x);
		InventoryMoving=true;
		scrollPosition.x+=100;
		}
	}
	// Previous is offered while the offset is above 0; each press subtracts 100.
	if(scrollPosition.x>0)
	{
		if(GUI.Button(new Rect(50,100,50,50),string.Empty,prevbtnStyle))
		{
		InventoryMoving=true;
		scrollPosition.x-=100;
		}
	}
}
}
}


/// <summary>
/// Only the first touch is read. A moving touch higher than Screen.height/1.3 (touch y counts from
/// the bottom) drags the strip opposite to the finger. For example, at a height of 768 the
/// threshold is about 590.8, and a 15-pixel rightward drag lowers the offset by 15. With no
/// touches, InventoryMoving is left as it was.
/// </summary>
void Update()
{
if(Input.touchCount>0)
{
touch=Input.touches[0];
if(touch.phase==TouchPhase.Moved)
{
if(touch.position.y>Screen.height/1.3f)
{
InventoryMoving=true;
scrollPosition.x-=touch.deltaPosition.x;
}
else
{
InventoryMoving=false;
}
}
else
{
InventoryMoving=false;
}
}
}

/// <summary>
/// Maps the button index held in clickedButton to a piece name; indices 20 to 29 map to nothing.
/// </summary>
void checkButtonsClick()
{
// The checks are independent ifs, but only one can match, since clickedButton holds a single
// index; button 18 spawns Booster, not rocket.
if(clickedButton=="button0")
{
creatObject("BoxBiglThin");
}
if(clickedButton=="button1")
{
creatObject("BoxSmallThin");
}
if(clickedButton=="button2")
{
creatObject("Curve90");   
}
if(clickedButton=="button3")
{
creatObject("One4CircleSmall");
}
if(clickedButton=="button4")
{
creatObject("One4Circle");
}
if(clickedButton=="button5")
{
creatObject("Ramp");
}
if(clickedButton=="button6")
{
creatObject("InsideCurve");
}
if(clickedButton=="button7")
{
creatObject("SmallCone");
}
if(clickedButton=="button8")
{
creatObject("HalfCircle");
}
if(clickedButton=="button9")
{
creatObject("BoxAngle");
}
if(clickedButton=="button10")
{
creatObject("BoxSmallThick");
}
if(clickedButton=="button11")
{
creatObject("BoxBiglThick");
}
if(clickedButton=="button12")
{
creatObject("HalfRamp");
}
if(clickedButton=="button13")
{
creatObject("BigCone");
}
if(clickedButton=="button14")
{
creatObject("CurveConeSmall");
}
if(clickedButton=="button15")
{
creatObject("CurveConeLong");
}
if(clickedButton=="button16")
{
creatObject("CircleRotater");
}
if(clickedButton=="button17")
{
creatObject("circle");
}
if(clickedButton=="button18")
{
creatObject("Booster");
}
if(clickedButton=="button19")
{
creatObject("bomb");
}

}
}
