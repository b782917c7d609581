/*
 * When an object tagged "Player1" enters this trigger, it shows info and signal and hides info
 * again after ten seconds, while signal stays active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class kidinfo : MonoBehaviour {

	public GameObject info;
	public GameObject signal;
	
	
	
	private void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player1")
		{
		info.SetActive(true);
		signal.SetActive(true);
		StartCoroutine(kidinfooff());
		
		}
	}
	
	
	
	IEnumerator kidinfooff()
	{
	 yield return new WaitForSeconds(10);
	 info.SetActive(false);
	}
}
