/*
 * Drives a rabbit by RabbitState, which starts at 1 and is not changed by this class. At 1 it
 * idles. At 2 it runs at 6 units per second toward a random point up to 30 units away on x and z.
 * At 3 it plays its death animation and is destroyed 2 seconds later.
 */
using UnityEngine;

public class RABBIT : MonoBehaviour {
	public float totalTime ;
	public int ab;
	public Vector3 target;	
	public bool dead;
	public int RabbitState;
	
	float Speed = 6f;
	// Use this for initialization
	void Start () {
		totalTime = 10.0f;
		RabbitState =1;
		target=Vector3.zero;		
	}
	// Update is called once per frame
	void Update () {
		totalTime = totalTime - Time.deltaTime ;
		if (totalTime < 2) {
			totalTime = 10.0f;
			ab = 1;
		}
		if (RabbitState == 1) {
			animation.CrossFade ("idle2", 1.0f);
		} else if (RabbitState == 2) {
			animation.CrossFade ("run", 1.0f);
			// A new target is picked only in the first second after the timer resets, which
			// happens every 8 seconds. Until the first reset ab is 0, so a running rabbit heads
			// toward x 0, z 0.
			if (totalTime > 9 && totalTime < 10 && ab == 1) {
					ab = 2;
					target = new Vector3 (transform.position.x + Random.Range (-30, 30), transform.position.y, transform.position.z + Random.Range (-30, 30));
			}
				transform.LookAt (new Vector3 (target.x, transform.position.y, target.z));
				transform.position = Vector3.MoveTowards (transform.position, new Vector3 (target.x , transform.position.y , target.z), Speed*Time.deltaTime);
		} else 		if (RabbitState == 3) {
			animation.CrossFade ("death" , 0.4f);
			Destroy(gameObject , 2);
		}
			
		
	}
}
