using UnityEngine;

public class Animal_Manu_ai : MonoBehaviour {
	//variables for enemy walking/running
	public float totaltime;
	public float thinktime;
	public Vector3 target1;
	public Vector3 target2;
	public Vector3 target3;
	public float Speed;
	public float RunSpeed;
	//start function is called after the game object is loaded with its scripts
	void Start () {
		totaltime = 40.0f;
		Speed = 6.0f;
		RunSpeed = 6.0f;
	}
	
	// Update is called once per frame
	void Update () {

		//fix the time offset bug when return to main menu
		if (totaltime < 12.0f) {
			// totaltime counts down from 40 and is put back to 40 once below 12, so the two legs
			// repeat every 28 seconds.
			totaltime = 40.0f;
				}
				//set distinct target point
		target1 = new Vector3 (161, this.transform.position.y, 92);
				target2 = new Vector3 (66, this.transform.position.y, 82);
				target3 = new Vector3 (123, this.transform.position.y, 139);
		totaltime = totaltime - Time.deltaTime;
 
		// From 40 down to 26 seconds left it heads for target1, from 26 down to 12 for target2. A
		// frame landing exactly on 26 or 40 moves it nowhere.
		if (totaltime < 40.0f && totaltime > 26.0f) {
			//finish the time arrive
			animation.CrossFade ("run", 0.8f);
			//move to target1 position
			target1.y = transform.position.y;
			Quaternion targetRotation = Quaternion.LookRotation (target1 - transform.position);
			
			transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, Time.deltaTime * 1.0f);
			
			// LookAt snaps the facing straight to target1, so the Lerp turn just above has no
			// visible effect.
			transform.LookAt (target1);
			
			transform.position = Vector3.MoveTowards (transform.position, target1, Time.deltaTime * Speed);
				} else if (totaltime < 26.0f && totaltime > 12.0f) {
			//finish the time arrive
			animation.CrossFade ("run", 1f);
			//move to target2 position
			target1.y = transform.position.y;
			this.transform.LookAt (target2);
			
			this.transform.position = Vector3.MoveTowards (this.transform.position, target2, Time.deltaTime * Speed);
				}
			
	}
}
