/*
 * Moves the player in local space with WASD at the static myspeed, which UFO_Light overrides,
 * lifts it with space and quits on escape.
 */
using UnityEngine;

public class Walk : MonoBehaviour
{
	public static float myspeed;
	
    void Start()
    {
    	// This is the starting speed; UFO_Light later sets it to ss or 7.
    	myspeed = 5f;
    
		Screen.lockCursor = true;
		
		transform.Translate(Vector3.forward * 7 * Time.deltaTime);
    }
	
    void FixedUpdate()
    {
        if (Input.GetKey("w"))
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so motion per second does
            // not depend on frame rate.
            transform.Translate(Vector3.forward * myspeed * Time.deltaTime);
			
        }
            
        if (Input.GetKey("s"))
        {
            transform.Translate(Vector3.forward * -myspeed * Time.deltaTime);
			
        } 
        
		if (Input.GetKey("a"))
        {
            transform.Translate(Vector3.left * myspeed * Time.deltaTime);
			
        }
            
        if (Input.GetKey("d"))
        {
            transform.Translate(Vector3.left * -myspeed * Time.deltaTime);
			
        } 
        
        
        
        if(Input.GetKey("space"))
		{
			transform.Translate(Vector3.up * 4 * Time.deltaTime);
		}
        
		if (Input.GetKey("escape"))
		{
			Application.Quit();
		}
    }
}
