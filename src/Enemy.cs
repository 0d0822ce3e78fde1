using UnityEngine;

/// <summary>
/// Wanders toward random points; timethink counts frames, so how long a target lasts in seconds
/// depends on the frame rate.
/// </summary>
public class Enemy : MonoBehaviour
{
	public Transform Myself;
	public AudioClip[] footstepSound;//the sound that is play while the player is walking
	//variables for enemy walking/running
	public Vector3 targetPosition;
	public int timethink = 0;
	public float Speed = 3.0f;
	
	//start function is called after the game object is loaded with its scripts
	void Start ()
	{
		Myself.animation.CrossFade("Run", 0.3f);//play a run animation

	}

	//Update function is called once per frame
	
		void Update ()
		{
			Myself.animation.CrossFade ("Run", 0.3f);//play a run animation when playing game

		if (timethink <= 0) {

			// Targets fall in a 400 by 400 square around the world origin.
			targetPosition = new Vector3 (Random.Range (-200, 200), 0, Random.Range (-200, 200));

			timethink = Random.Range (100, 500);

		} else {
				timethink--;
	 
	}

		// Matching the current height keeps the turn level and the movement flat.
		targetPosition.y = transform.position.y;
		//move the game object
		Quaternion targetRotation = Quaternion.LookRotation (targetPosition - transform.position);

		transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, Time.deltaTime * 5.0f);

		transform.position = Vector3.MoveTowards (transform.position, targetPosition, Time.deltaTime * Speed);
		}
			
			}
