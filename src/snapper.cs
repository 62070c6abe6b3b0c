/*
 * While its object is the one held in the static iammoving, casts short rays outward from two
 * child points and logs any collider tagged "oponents" within snapGap units. When it starts, every
 * instance appends its ch1 and ch2 to the shared static allOthers list.
 */
using UnityEngine;
using System.Collections.Generic;

public class snapper : MonoBehaviour {

	public static List<GameObject> allOthers = new List<GameObject> ();
	public static GameObject iammoving =null ;
	public GameObject ch1=null;
	public GameObject ch2=null;
	
	RaycastHit rayHit ;
	Ray myrayLeft ;
	Ray myrayRight ;
	Ray myrayTop ;
	Ray myrayDown ;
	
	int snapGap =10;
	
	
	// Use this for initialization
	void Start () 
	{
		
		allOthers.Add (ch1);
		allOthers.Add (ch2);
		
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Only the instance whose own object is iammoving runs the probes; when iammoving is null,
		// none do.
		if(iammoving!=null && iammoving==gameObject)
		{
			print("Iam alive..."+iammoving.name+ " ");

			// Left, top and down start from ch1's position, right from ch2's.
			myrayLeft = new Ray(ch1.transform.position, Vector3.left);
		 	myrayRight=new Ray(ch2.transform.position, Vector3.right);
			myrayTop=new Ray(ch1.transform.position,Vector3.up);
			myrayDown=new Ray(ch1.transform.position,Vector3.down);
			
			
			// The direction is scaled by snapGap, so each debug line is as long as the 10-unit
			// cast distance.
			Debug.DrawRay(ch1.transform.position,Vector3.left*snapGap);
			Debug.DrawRay(ch1.transform.position,Vector3.up*snapGap);
			Debug.DrawRay(ch1.transform.position,Vector3.down*snapGap);
		
			// rayHit is shared and overwritten by each cast, so it is read only inside the branch
			// of the cast that filled it.
			if( Physics.Raycast (myrayLeft, out rayHit, snapGap))
			{
				if(rayHit.collider.tag=="oponents")
				{
					print("Near Left.."+"=="+rayHit.collider.name);
				}
			}
			
			if( Physics.Raycast (myrayTop, out rayHit, snapGap))
			{
				if(rayHit.collider.tag=="oponents")
				{
					print("Near TOP.."+"=="+rayHit.collider.name);
				}
			}

			if( Physics.Raycast (myrayDown, out rayHit, snapGap))
			{
				if(rayHit.collider.tag=="oponents")
				{
					print("Near Down.."+"=="+rayHit.collider.name);
				}
			}		
			
			
			Debug.DrawRay(ch2.transform.position,Vector3.right*snapGap);
			Debug.DrawRay(ch2.transform.position,Vector3.up*snapGap);
			Debug.DrawRay(ch2.transform.position,Vector3.down*snapGap);
			
			if( Physics.Raycast (myrayRight, out rayHit, snapGap))
			{
				if(rayHit.collider.tag=="oponents")
				{
					print("Near Right.."+"=="+rayHit.collider.name);
				}
			}

		}
		
	}
}
