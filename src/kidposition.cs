/*
 * Turns on one of four kid objects at random in Awake.
 */
using UnityEngine;
using System;

public class kidposition : MonoBehaviour {

	public GameObject kid;
       public GameObject kid2;
	   public GameObject kid3;
	   public GameObject kid4;
	
	
	
	void Awake () {
     
		// The integer Range excludes its upper bound, so spot is 0 to 3, one value for each kid.
		int spot = UnityEngine.Random.Range(0,4);

		  if (spot == 0)
       {
           kid.SetActive(true);
       }
         if (spot == 1)
       {
           kid2.SetActive(true);
       }
        if (spot == 2)
       {
           kid3.SetActive(true);
       }
        if (spot == 3)
       {
           kid4.SetActive(true);
       }
			
		
	}
}
