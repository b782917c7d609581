/*
 * When an object tagged "kid1" enters this trigger, it saves Kid = 1, stops its AI coroutines,
 * disables its agent, moves it to a fixed point and hides children 3 and 4.
 */
using UnityEngine;
using UnityEngine.AI;

public class kidscape : MonoBehaviour {

	private void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "kid1")
		{
			
		
   PlayerPrefs.SetInt("Kid",1);
   other.GetComponent<AI>().StopAllCoroutines();
   // The agent is disabled before the move so that it does not hold the object to its navmesh
   // position.
   other.GetComponent<NavMeshAgent>().enabled = false;
   other.GetComponent<Transform>().position = new Vector3(-27f,0,143f);
   other.transform.GetChild(3).gameObject.SetActive(false);
   other.transform.GetChild(4).gameObject.SetActive(false);
		}
	}
}
