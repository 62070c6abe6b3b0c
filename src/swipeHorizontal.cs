/*
 * Drags targ along x while the mouse is held outside the screen rect of the GUITexture on the
 * object named ObjtoHave, keeping targ between minLimit and maxLimit. Each frame a press records
 * the start point, holding decides whether swiping is on, and release clears it. While swiping is
 * on, targ eases toward a point 20 units past its x in the drag direction.
 */
using UnityEngine;

public class swipeHorizontal : MonoBehaviour {
	
	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	
	float weight=0;
	float val=0;
	
	public GameObject targ;
	public string ObjtoHave;
	public float maxLimit;
	public float minLimit;
	
	bool swipingisOn;
	
	bool firstTouch;
	
	float firstTouchPosX;
	
	float speed = 0.05f;
	float change = 20;
	
	void Update()
	{
		
		Swipe();
	}
	
	public void Swipe (){
		if (Input.GetMouseButtonDown(0)){
			//save began touch 2d point
			firstPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);					
		}
		
		if(Input.GetMouseButton(0))
		{
			if(firstTouch == false)
			{
				firstTouchPosX = firstPressPos.x;
				firstTouch = true;
			}
						
			// firstTouchPosX is copied from firstPressPos on the first held frame of a press, so
			// within one press the two match and the test reduces to whether the pointer is over
			// the ObjtoHave rect.
			if(GameObject.Find(ObjtoHave).guiTexture.GetScreenRect().Contains(Input.mousePosition) && firstPressPos.x == firstTouchPosX )
			{
				print ("POSES"+firstPressPos.x+"  "+firstTouchPosX);
				swipingisOn = false;
			}
			else
			{
				swipingisOn = true;
				print ("POSES"+firstPressPos.x+"  "+firstTouchPosX);
				
			}
		}
		
		// Release is handled before the movement block and clears swipingisOn, so targ does not
		// move on the release frame.
		if(Input.GetMouseButtonUp(0))
		{
			
			firstTouch = false;
			swipingisOn = false;
			
			secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			currentSwipe.Normalize();
			
			//swipe upwards
			if(currentSwipe.y > 0  && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f){
			}
			//swipe down
			if(currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f){
			}	
			//swipe left
			if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f){
				val = (transform.position.x) - change;
				
				
			}
			//swipe right
			if(currentSwipe.x > 0  && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f){
				val = (transform.position.x) + change;
				
			}
			
		}
		
		
		if(swipingisOn == true)
		{
			print ("loop");
			secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			currentSwipe.Normalize();
			//swipe left
			if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f){
				// val is recomputed every held frame from targ's current x, so the aim stays 20
				// units ahead; with targ at 3 dragged right, it aims at 23 and at 60 fps moves
				// about 0.017 per frame.
				val = (targ.transform.position.x) - change;				
			}
			//swipe right
			if(currentSwipe.x > 0  && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f){
				val = (targ.transform.position.x) + change;				
			}
			
			if(targ.transform.position.x >= maxLimit)
			{
				print ("x>="+maxLimit);
				targ.transform.position = Vector3.Lerp (targ.transform.position,new Vector3(maxLimit-0.05f,targ.transform.position.y,targ.transform.position.z),Time.deltaTime*.5f);
				
			}
			else if(targ.transform.position.x <= minLimit)
			{
				print ("x<="+minLimit);
				// This pauses swiping for only one frame: the held-button check turns it back on
				// next frame if the pointer is outside the rect.
				swipingisOut ();
				targ.transform.position=new Vector3(minLimit+0.05f,targ.transform.position.y,targ.transform.position.z);
			}
			
			else
			{
				print ("else all");
				targ.transform.position = Vector3.Lerp (targ.transform.position,new Vector3(val,targ.transform.position.y,targ.transform.position.z),Time.deltaTime*speed);
				
			}			
		}
		
	}
	
	void swipingisOut()
	{
		swipingisOn = false;
	}
	
}
