using System;
using UnityEngine;

public class SpawnSharks : MonoBehaviour
{
	public GameObject Shark;
	
	public float RX;
	public float RZ;
	public float RY;
	
	void Update () {
		
		int Random = UnityEngine.Random.Range(1, 1000);
		int Random2 = UnityEngine.Random.Range(1, 1000);
		
		// Two independent draws from 1 to 999 match with chance 1 in 999 per frame.
		if(Random == Random2)
		{
			Instantiate(Shark, transform.position, Quaternion.Euler(RX, RZ, RY));
		}
	}
}
