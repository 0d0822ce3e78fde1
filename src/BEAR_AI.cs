/*
 * Moves one bear each frame through a state machine keyed on BearStage and dead. In stage 1 it
 * wanders between random points, in stage 2 it runs to a fixed spot, within two units of that spot
 * it roars, and when dead in stage 3 it plays its death. After Start, nothing in this class
 * changes BearStage or dead, so those moves come from outside.
 */
using UnityEngine;

public class BEAR_AI : MonoBehaviour {
	
	public float totalTime;
	public int thinktime;
	public int ab;
	public Vector3 target;
	public float Speed;
	public float RunSpeed;
	
	public Vector3 targetPlayer;
	
	public bool Shooted;
	public int BearStage;
	
	public bool dead;
	
	//start function is called after the game object is loaded with its scripts
	void Start () {
		Speed = 3.0f;
		RunSpeed = 6.0f;
		
		Shooted = true;
		BearStage = 1;
		
		this.totalTime = 10;
		
	}
	
	//Update function is called once per frame
	void Update () {
		
		totalTime = totalTime-Time.deltaTime;
		
		// targetPlayer's height is replaced by the bear's own, so only horizontal distance counts
		// and a height gap alone can't trigger the roar.
		float dis  = Vector3.Distance(this.transform.position,new Vector3 (targetPlayer.x, this.transform.position.y, targetPlayer.z));
		if(totalTime < 1){
			totalTime = 10;
			ab = 1;
		}
		
		if (!dead) {
						if (dis > 2) {
								if (BearStage == 1) {
										// thinktime counts frames, not seconds, so a new random
										// target is picked every 50 to 99 frames. It starts at 0,
										// so the first wandering frame picks one.
										if (thinktime <= 0) {
												target = new Vector3 (Random.Range (100, 150), 0, Random.Range (150, 300));
												thinktime = Random.Range (50, 100);
										} else {
												thinktime--;
										}
										// Flattening the target to the bear's height keeps
										// LookRotation from tilting the bear up or down.
										target.y = transform.position.y;
										Quaternion targetRotation = Quaternion.LookRotation (target - transform.position);
					
										transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, Time.deltaTime * 1.0f);
					
										transform.position = Vector3.MoveTowards (transform.position, target, Time.deltaTime * Speed);
								} else if (BearStage == 2) {
										animation.CrossFade ("run", 1.0f);
										targetPlayer = new Vector3 (60, this.transform.position.y, 178);
										this.transform.LookAt (new Vector3 (targetPlayer.x, this.transform.position.y, targetPlayer.z));
			
										this.transform.position = Vector3.MoveTowards (this.transform.position, new Vector3 (targetPlayer.x, this.transform.position.y, targetPlayer.z), RunSpeed * Time.deltaTime);
								}
						} else {
								animation.CrossFade ("2LegsRoar", 1f);
						}
				} else if (BearStage == 3 && dead) {
										// This branch is reached only when dead is true and
										// BearStage is 3; a dead bear in any other stage does
										// nothing. The 2 second delay leaves time for the death
										// clip.
										animation.CrossFade ("2LegsDeath", 0.02f); 
										Destroy (this.gameObject, 2.0f);
				}
	}
}
