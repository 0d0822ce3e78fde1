/*
 * A component whose Start, Update and OnGUI are all empty.
 */
using UnityEngine;

public class manuMove: MonoBehaviour {
	
	void Start () 
	{
		
	}
	
	void Update () {
		
	}
	
	void OnGUI()
	{
		
	}
	
}
