/*
 * Each frame this component walks its object toward target at 3 units per second while it is more
 * than 5 units away, and otherwise plays the idle clip.
 */
using UnityEngine;

public class elephant_movmnt : MonoBehaviour {

	
	public GameObject target;

	
	private int Speed = 3;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		float distance = Vector3.Distance(transform.position,target.transform.position);
		
			
		if(distance > 5f)
		
		{
			
			
			animation.CrossFade("walk",0.01f);
			
			transform.LookAt(target.transform);
			
			// Only the target's x and z are used and the object's own y is kept, so the walk stays
			// level.
			transform.position = Vector3.MoveTowards(transform.position , new Vector3(target.transform.position.x,transform.position.y,target.transform.position.z),Speed * Time.deltaTime); 
			
		}
		
		else{
			
			
			animation.CrossFade("idleLookAround",0.01f);
			
			
		}
		
		
	}
}
