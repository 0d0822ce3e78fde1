/*
 * Moves a stag while sharing Running.stageState with the rest of the scene. While its own state is
 * 1, the Stag-tagged count is at least totalStagsA and the shared state is 1, it walks toward
 * random points in x 1100–1599, z 1200–1699. Otherwise it sets the shared state to 2 and runs
 * faster toward a narrower area. Any StageState above 1 marks it dead; at 2 it plays its death
 * animation, forces the shared state to 2 and is destroyed after 3.2 seconds.
 */
using UnityEngine;

public class STAG : MonoBehaviour {
	
	public float totalTime ;	
	float Speed=8f;
	float MoveSpeed =4f;
	public static bool isRun;
	public int ab;
	public Vector3 target;
	
	public bool dead;
	public int StageState;
	
	public AudioClip Roar ;
	public AudioClip birds;	
	public int TStage;
	
	public GameObject [] stagss;
	
	
	
	public Vector3 targetPosition;
	public int timethink;
	public int totalStagsA;
	public int totalStagsL;
	
	// Use this for initialization
	void Start () {
		isRun = false;
		dead = false;		
		totalTime = 10.0f;
		StageState =1;
		target=Vector3.zero;
	}
	
	// Update is called once per frame
	void Update () {
		
		if ( animation.IsPlaying("walk") ) {
			Debug.Log("playing walk ");
		}
		if (StageState >1) {
			dead = true ;
		}
		
		// The live count falling below totalStagsA, which this class does not set, switches every
		// stag to running.
		stagss = GameObject.FindGameObjectsWithTag("Stag");
		totalStagsL = stagss.Length;
		
		totalTime = totalTime - Time.deltaTime ;
		if (totalTime < 1) {
			totalTime = 10.0f;
			ab = 1;
		}
		
		if ( !dead ) {
			if ( StageState == 1 && totalStagsL >= totalStagsA && Running.stageState == 1 ) {
				animation.CrossFade ("walk", 1.2f);
				// timethink counts frames, not seconds: walking re-picks a target every 150–199
				// frames and running every 50–99 frames.
				if ( timethink <= 0 ) {
					target = new Vector3( Random.Range(1100,1600), 0.0f,Random.Range(1200,1700));
					timethink = Random.Range (150, 200);
				}
				else { 
					timethink--;
				}
				// Setting the target to the stag's own height keeps the rotation level and stops
				// MoveTowards from changing its height.
				target.y = transform.position.y;
				Quaternion targetRotation = Quaternion.LookRotation( ( target - transform.position ).normalized );
				transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, Time.deltaTime * 2);
				transform.position = Vector3.MoveTowards (transform.position, target , Time.deltaTime*MoveSpeed);
				
			}
			
			else if ( StageState == 2 || totalStagsL < totalStagsA || Running.stageState == 2 ) 
			{
				Running.isRun = true;
				Running.stageState = 2;
				print("state: " + Running.stageState);
				if ( Running.isRun ) 
				{
					animation.CrossFade ("run", 1);
					if ( timethink <= 0 ) {
						target = new Vector3( Random.Range(1200,1300), 0.0f,Random.Range(1400,1600));
						timethink = Random.Range (50, 100);
					}
					else { 
						timethink--;
					}		
					target.y = transform.position.y;
					Quaternion targetRotation = Quaternion.LookRotation( ( target - transform.position ).normalized );
					transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, Time.deltaTime * 3);
					transform.position = Vector3.MoveTowards (transform.position, target , Time.deltaTime*Speed);
				}
				
				
				
			}
		} else if ( dead && StageState == 2 ) {
			Running.stageState = 2;
			animation.CrossFade ("death" , 1);
			Destroy(gameObject , 3.2f);
			
		}
	}
}
