/*
 * Every 180 frames this spawns one of three meteor prefabs, picked at random, at height 100 with a
 * random horizontal position and random rotation, using the frame counter msek.
 */
using System;
using UnityEngine;

public class SpawnMeteors : MonoBehaviour
{
	public GameObject Meteor1;
	public GameObject Meteor2;
	public GameObject Meteor3;
	
	public float msek;
	
	
	void Update () {
		
		int RandomsX = UnityEngine.Random.Range(250, 50);
		int RandomsZ = UnityEngine.Random.Range(50, 250);
		
		// This gives 1, 2 or 3 because the integer upper bound is exclusive, so exactly one branch
		// below fires when msek reaches 180.
		int meteorNumber = UnityEngine.Random.Range(1, 4);
		
		int angleX = UnityEngine.Random.Range(0, 180);
		int angleY = UnityEngine.Random.Range(0, 180);
		int angleZ = UnityEngine.Random.Range(0, 180);
		
		
		
		msek++;
		
	 	if(meteorNumber == 1 && msek == 180)
        {
            Instantiate(Meteor1, new Vector3(RandomsX, 100, RandomsZ), Quaternion.Euler(angleX,angleY,angleZ));
            msek = 0;
        }







        if(meteorNumber == 2 && msek == 180)
        {
            Instantiate(Meteor2, new Vector3(RandomsX, 100, RandomsZ), Quaternion.Euler(angleX,angleY,angleZ));
            msek = 0;
        }









        if(meteorNumber == 3 && msek == 180)
        {
            Instantiate(Meteor3, new Vector3(RandomsX, 100, RandomsZ), Quaternion.Euler(angleX,angleY,angleZ));
            msek = 0;
        }
	}
}
