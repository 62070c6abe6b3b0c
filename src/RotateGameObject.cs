/*
 * Spins its object on every physics step by speed times the fixed delta; in local mode only
 * rot_speed_x is used, around the object's own up axis.
 */
using UnityEngine;

public class RotateGameObject : MonoBehaviour {
public float rot_speed_x;
public float rot_speed_y;
public float rot_speed_z;
public bool local;	// Use this for initialization
	void Start () {
	}
	void FixedUpdate () {
        if(local){
	    transform.RotateAroundLocal(transform.up,Time.fixedDeltaTime*rot_speed_x);	
        }else{		
		transform.Rotate(Time.fixedDeltaTime*new Vector3(rot_speed_x,rot_speed_y,rot_speed_z));
		}
		
		
	}
	
}
