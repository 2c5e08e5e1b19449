/*
 * Spawns a Rocket rotated -90 degrees on X at height 100 every 120 frames: msek counts 60 frames
 * into s, and s reaching 2 triggers the spawn.
 */
using System;
using UnityEngine;

public class SpawnRocket : MonoBehaviour
{
	public GameObject Rocket;

	public float msek;
	public float s;
	
	void Update () {
		
		int RandomsX = UnityEngine.Random.Range(600, 1000);
		int RandomsZ = UnityEngine.Random.Range(1000, 600);
		
		msek++;
		
		if(msek == 60)
		{
			msek = 0;
			s++;
		}
	
 		if(s == 2)
        {
				msek = 0;
				s = 0;
				
				Instantiate(Rocket, new Vector3(RandomsX, 100, RandomsZ), Quaternion.Euler(-90,0,0));
        } 
	}
}
