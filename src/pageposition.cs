/*
 * Moves the object in Start to one of three fixed positions chosen at random, always with the
 * rotation 90, 270, 0.
 */
using UnityEngine;
using System;

public class pageposition : MonoBehaviour {


	void Start () {
     
		// Range(0,3) gives 0, 1 or 2, matching the three branches.
		int spot = UnityEngine.Random.Range(0,3);

		  if (spot == 0)
       {
          
           transform.position = new Vector3(24.105f, 11.374f, 0); 
               transform.eulerAngles = new Vector3(90, 270, 0);
       }
         if (spot == 1)
       {
           transform.position = new Vector3(-12.56f,  -15.94f,  0);
                  transform.eulerAngles = new Vector3(90, 270, 0);
       }
        if (spot == 2)
       {  transform.position = new Vector3(7.49f,  1.97f, -12.75f);
           transform.eulerAngles = new Vector3(90, 270, 0);
       }

		
	}
}
