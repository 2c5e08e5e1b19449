/*
 * While the object named Player is inside this trigger, the player's speed is set to ss and target
 * rises; the "die" level loads once target reaches height 4.5 or after 300 fixed steps.
 */
using UnityEngine;

public class UFO_Light : MonoBehaviour {
	
	public	Transform target;
	
	public static bool ufol;
	
	private float msek;
	private float s;
	
	public float ss;
	
	void OnTriggerEnter(Collider other) {
        if(other.gameObject.name == "Player") {
           ufol = true;
        }
        
    }
	
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name == "Player") {
           // Leaving sets speed to 7, not the 5 that Walk.Start sets, and restarts the timer.
           Walk.myspeed = 7;
           msek = 0;
           s = 0;
           ufol = false;
        }
	}
	
	void FixedUpdate ()
	{
		
		if (target.position.y >= 4.5)
		{
			Application.LoadLevel("die");
		}
		
		if(ufol == true)
		{
			Walk.myspeed = ss;
			target.Translate(Vector3.up * 2 * Time.deltaTime);
			
			msek++;
       
	        if(msek == 60)
	        {
				msek = 0;
				s++;
			}
			
			if(s == 5)
	        {
				Application.LoadLevel("die");
			}
		}
	}
}
