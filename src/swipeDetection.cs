/*
 * Turns a horizontal mouse swipe into a target x 50 units left or right of this object, then eases
 * the object toward that target each frame while keeping x within -20 to 0.
 */
using UnityEngine;

public class swipeDetection : MonoBehaviour {
	
	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	
	float weight=0;
	float val=0;
	
	public GameObject targ;
	
	float speed = 0.05f;
	float change = 50;
	
	void Update()
	{
		Swipe();
	}
	
	public void Swipe (){
		if (Input.GetMouseButtonDown(0)){
			//save began touch 2d point
			firstPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
		}
		if (Input.GetMouseButtonUp(0)){
			//save ended touch 2d point
			secondPressPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
			
			//create vector from the two points
			currentSwipe = new Vector2(secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			//normalize the 2d vector
			currentSwipe.Normalize();
			
			//swipe upwards
			if(currentSwipe.y > 0  && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f){
			}
			
			//swipe down
			if(currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f){
			}
					
			//swipe left
			if(currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f){
				// After normalizing, a y below 0.5 in size means within 30 degrees of horizontal;
				// a click without movement normalizes to zero and leaves val unchanged.
				val = (transform.position.x) - change;
			}
			//swipe right
			if(currentSwipe.x > 0  && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f){
				val = (transform.position.x) + change;
			}
		}
	
		// val lies 50 beyond the current x, so the lerp always carries the object past a bound:
		// from -10, a left swipe aims at -60, and on the first frame past -20 the object snaps
		// back to -20.
		if(transform.position.x<=0 && transform.position.x>=-20)
		{
			transform.position = Vector3.Lerp (transform.position,new Vector3(val,transform.position.y,transform.position.z),Time.deltaTime*speed);
		}
		else  if(transform.position.x>0)
		{
			transform.position=new Vector3(0,transform.position.y,transform.position.z);
		}
		else if (transform.position.x<-20)
		{
			transform.position=new Vector3(-20,transform.position.y,transform.position.z);
		}
	}

}
