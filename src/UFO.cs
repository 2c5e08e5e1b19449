/*
 * Each frame pins the object to height 8, then moves it toward target at a random 3 to 14 units
 * per second.
 */
using UnityEngine;

public class UFO : MonoBehaviour {

	public Transform target;
	
	void Update () {
		int speed = UnityEngine.Random.Range(3, 15);
		
		float step = speed * Time.deltaTime; 
		
		Vector3 freezY = transform.position;
		freezY.y = 8.0f;
		transform.position = freezY;
		
		transform.position = Vector3.MoveTowards(transform.position, target.position, step);
	}
}
