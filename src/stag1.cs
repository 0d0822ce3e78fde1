/*
 * Wanders while deadL3 is false. Each time the per-frame countdown timethink reaches 0 it picks a
 * random point with x 850–1579 and z 1205–1779 and a new count of 100–399 frames, then turns and
 * moves toward that point at Speed units per second.
 */
using UnityEngine;

public class stag1 : MonoBehaviour {
	public Transform myself;
	public Vector3 targetPosition;
	public int timethink;
	public bool deadL3;
	public float Speed=4f;
	// Use this for initialization
	void Start () {
		myself.animation.CrossFade("idle2",1);		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		myself.animation.CrossFade("walk",1);
		
		if(!deadL3)
		{
		
		if(timethink<=0){
			targetPosition = new Vector3(Random.Range(850,1580),0,Random.Range(1205,1780));
			timethink=Random.Range(100,400);
		}
		else{
			timethink--;
		}
		// Matching the point's height to its own keeps both the turn and the movement level.
		targetPosition.y=transform.position.y;
		Quaternion TargetRotation = Quaternion.LookRotation((targetPosition-transform.position).normalized);
		transform.rotation = Quaternion.Lerp(transform.rotation, TargetRotation, Time.deltaTime*1f);
		transform.position = Vector3.MoveTowards(transform.position, targetPosition, Time.deltaTime*Speed);
		}
		if(deadL3){
			animation.CrossFade("death",1.02f);
			Destroy(gameObject,5);
		}
		
	}
}
