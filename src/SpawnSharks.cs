/*
 * Spawns a Shark at this object's position whenever two draws from 1 to 999 match, a 1-in-999
 * chance each frame.
 */
using System;
using UnityEngine;

public class SpawnSharks : MonoBehaviour
{
	public GameObject Shark;
	
	public float RX;
	public float RZ;
	public float RY;
	
	void Update () {
		
		int firstDraw = UnityEngine.Random.Range(1, 1000);
		int secondDraw = UnityEngine.Random.Range(1, 1000);
		
		if(firstDraw == secondDraw)
		{
			Instantiate(Shark, transform.position, Quaternion.Euler(RX, RZ, RY));
		}
	}
}
