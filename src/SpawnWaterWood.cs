/*
 * Every 650 frames this spawns the Water prefab at height 30 with a random horizontal position and
 * rotation.
 */
using System;
using UnityEngine;

public class SpawnWaterWood : MonoBehaviour
{
	public GameObject Water;
	
	public float msek;
	
	void Update () {
		
		// X falls in 10 to 79 because the integer upper bound is exclusive.
		int RandomsX = UnityEngine.Random.Range(10, 80);
		int RandomsZ = UnityEngine.Random.Range(80, 10);
		
		int angleX = UnityEngine.Random.Range(0, 180);
		int angleY = UnityEngine.Random.Range(0, 180);
		int angleZ = UnityEngine.Random.Range(0, 180);
		
		msek++;
		
	 	if(msek == 650)
        {
            Instantiate(Water, new Vector3(RandomsX, 30, RandomsZ), Quaternion.Euler(angleX,angleY,angleZ));
            msek = 0;
        }
	}
}
