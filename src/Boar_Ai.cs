using UnityEngine;

public class Boar_Ai : MonoBehaviour {
	
	public float totalTime;//total time carrying movement
	public int thinktime;//time for moving direction
	public int ab;
	/// <summary>
	/// Static, so one value is shared by every boar. Each new boar's Start puts it back to false.
	/// </summary>
	public static bool isRun = false;
	public Vector3 target;//target position
	//enemy speed walking,running,rotation
	public float Speed;
	public float RunSpeed;
	public float turnSpeed;

	public Vector3 targetPlayer;//position for the player
	public int BoarStage;
	public int totalAnimalA;
	public int totalanimalL;
	public GameObject[] animals;
	public bool dead;
	public float distt;
	private float delay;//time delay between wild boar running after shooting
	public GameObject bullet;//check if bullet is fired
	//distance to bullet
	public bool isRunning;
	public float disss;
	
	
	//start function is called after the game object is loaded with its scripts
	void Start () {
		isRunning = false;//enemy isn't running after getting shot
		Speed = 2.5f;
		Boar_Ai.isRun = false;
		RunSpeed = 6.0f;		
		BoarStage = 1;		
		this.totalTime = 10;		
		this.turnSpeed = 1.3f;
		this.delay = 30.0f;
		
	}

	//Update is called once per frame
	void Update () {//check if it gets hit by bullet or not
		totalTime = totalTime-Time.deltaTime;
		bullet = GameObject.FindGameObjectWithTag ("Bullet");//checking if there is bullet or not
		if (bullet) {
			disss = Vector3.Distance (this.transform.position, bullet.transform.position);
		}//if player shoot the bullet, distance btw boar and bullet is greater than zero
		// disss keeps its last value once the bullet is gone, and 0 means no bullet seen yet.
		// After one bullet passes within 20 units, isRunning stays true.
		if (disss > 0f && disss < 20f) {//isRunning is true while player shoots
						isRunning = true;
				}
		
		//level locked 
		if (Application.loadedLevelName != "Manu") {//condition to check, to determine how many animals needed to unlock the level
			// Outside the "Manu" scene this follows the number GameMaster spawned for the level.
			// Requires an object tagged "GameMaster".
			totalAnimalA = GameObject.FindGameObjectWithTag ("GameMaster").GetComponent<GameMaster> ().totalanimals;
				}
		//distance to target player
		distt = Vector3.Distance (this.transform.position, new Vector3 (targetPlayer.x, this.transform.position.y, targetPlayer.z));
		// 3.2 units from the fixed player point counts as reaching the player. GameOver1 is sent
		// every frame while that holds.
		if (distt < 3.2) {
						GameObject.Find ("GameMaster").SendMessage ("GameOver1", SendMessageOptions.RequireReceiver);
				}                          
		
		// Live boars are counted every frame. Once one is destroyed the count falls below
		// totalAnimalA, and every remaining boar takes the chase branch.
		animals = GameObject.FindGameObjectsWithTag ("BOAR");
		totalanimalL = animals.Length;
		// Any stage above 1 marks the boar dead, which leads to the death animation below.
		if (BoarStage > 1) {
						dead = true;
				}
		if (distt > 3.2f) {
						if (!dead) {
								if (BoarStage == 1 && !isRunning && totalanimalL >= totalAnimalA) {//wanders until a bullet has passed near
					
					
										animation.CrossFade ("walk", 1.0f); 
					
										if (thinktime <= 0) {
											
												// Wander targets lie in x 50 to 89 and z 150 to 219,
												// each kept for 200 to 299 frames.
												target = new Vector3 (Random.Range (50, 90), 0, Random.Range (150, 220));
												thinktime = Random.Range (200, 300);
						
										} else {
												thinktime--;
							
										}
										target.y = transform.position.y;
										Quaternion targetRotation = Quaternion.LookRotation (target - transform.position);
					
										transform.rotation = Quaternion.Lerp (transform.rotation, targetRotation, Time.deltaTime * turnSpeed);
					
										transform.position = Vector3.MoveTowards (transform.position, target, Time.deltaTime * Speed);
								} else if (BoarStage == 1 && disss < 100f && totalanimalL >= totalAnimalA) {//if bullet is less than 100, then boar starts to run
										Running.isRun = true;
										Running.stageState = 2;
										if (Running.isRun) {
												animation.CrossFade ("run", 1.0f);
												targetPlayer = new Vector3 (60, this.transform.position.y, 178);
												this.transform.LookAt (new Vector3 (targetPlayer.x, this.transform.position.y, targetPlayer.z));
												this.transform.position = Vector3.MoveTowards (this.transform.position, new Vector3 (targetPlayer.x, this.transform.position.y, targetPlayer.z), RunSpeed * Time.deltaTime);//speed is calculated by time
										}
								} else if (BoarStage == 2 || totalanimalL < totalAnimalA) {//boar starts to chase player
										Running.isRun = true;
										Running.stageState = 2;
					
										if (Running.isRun) {
												animation.CrossFade ("run", 1.0f);
												targetPlayer = new Vector3 (60, this.transform.position.y, 178);
												this.transform.LookAt (new Vector3 (targetPlayer.x, this.transform.position.y, targetPlayer.z));
						
												this.transform.position = Vector3.MoveTowards (this.transform.position, new Vector3 (targetPlayer.x, this.transform.position.y, targetPlayer.z), RunSpeed * Time.deltaTime);
										}
								}
			
						} else if (dead) {//checks if got boar killed or not
								if (BoarStage == 2) {
										Running.isRun = false;
										Running.stageState = 2;
										animation.CrossFade ("death", 0.02f); 
										// The 2.1 s delay lets the death animation play. Until
										// then the boar still counts toward the "BOAR" tag total.
										Destroy (this.gameObject, 2.1f);
								}
				
						}
				} else if (distt < 3.2) {//checks if boar close to targetplayer or not 
								animation.CrossFade ("attack2", 1.0f);//if boar is close to targetplayer, attack the player 
				}
		
	}
	
	
}
