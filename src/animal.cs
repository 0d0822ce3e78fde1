/*
 * Drives one boar each frame. It wanders toward random points, charges the player once a
 * Bullet-tagged object comes within 17 units, and attacks and sends GameOver1 on contact. It dies
 * when BoarStage is above 1. Scene objects are looked up by tag every frame rather than cached.
 */
using UnityEngine;

public class animal : MonoBehaviour {

    public int BoarStage;
    public float Ttime;
    public bool isRun;
    public bool isStop;
    public bool isWalk;
    public bool isAttack;
    public int timethink;
    public Vector3 target;
    public bool isIdle;
    public float MoveSpeed;
    public float move;
    public float dist;
    public float disss;   
    public GameObject bullet;
    public int totalAnimalA;
    public int totalanimalL;
    public GameObject[] animals;
    private GameObject player;
    public AudioClip deathSound;

	// Use this for initialization
	void Start () {
        
        BoarStage = 1;
        Ttime = 20.0f;
        isRun = false;

        MoveSpeed = 6.3f;
        move = 1.9f;
        isWalk = true;        
	
	}
	
	// Update is called once per frame
	void Update () {

        bullet = GameObject.FindGameObjectWithTag("Bullet");

        if (bullet)
        {
            disss = Vector3.Distance(transform.position, bullet.transform.position);
        }
        // disss keeps its last value when no bullet is found. Once isRun is set, only the death
        // branch clears it.
        if (disss > 0.0 && disss < 17.0)
        {
            isRun = true;
        }

        totalAnimalA = GameObject.FindGameObjectWithTag("GameMaster").GetComponent<GameMaster>().totalanimals;
        animals = GameObject.FindGameObjectsWithTag("BOAR");
        totalanimalL = animals.Length;
        Ttime = Ttime - Time.deltaTime;
        if (Ttime < 0.0f)
        {
            Ttime = 20.0f;
        }  

        player = GameObject.FindGameObjectWithTag("Player");
        dist = Vector3.Distance(transform.position, player.transform.position);

        // Within 1.5 units of the player, GameOver1 goes to the object named GameMaster, with no
        // receiver required, and the boar switches from walking to attacking.
        if (dist < 1.5)
        {
            GameObject.Find("GameMaster").SendMessage("GameOver1", SendMessageOptions.DontRequireReceiver);
        }   
        if (dist < 1.5)
        {
            isAttack = true;
            isWalk = false;
        }

        if (BoarStage == 1)
        {
            if (isWalk)
            {
                isIdle = false;
                animation.CrossFade("walk", 1.0f);
                // timethink counts frames. A new wander point with x 40–189 and z 100–219 is held
                // for 100–199 frames, since integer Random.Range excludes its upper bound.
                if (timethink <= 0)
                {
                    target = new Vector3(Random.Range(40, 190), 0, Random.Range(100, 220));
                    timethink = Random.Range(100, 200);
                } 
                else
                {
                    timethink--;
                }
                // Setting target.y to the boar's own height keeps the turn and the step level.
                target.y = transform.position.y;
                Quaternion targetRotation = Quaternion.LookRotation((target - transform.position).normalized);
                transform.rotation = Quaternion.Lerp(transform.rotation, targetRotation, Time.deltaTime * 2.0f);
                transform.position = Vector3.MoveTowards(transform.position, target, Time.deltaTime * move);
            } 
        }
        else if (BoarStage > 1)
        {
            isRun = false;
            isWalk = false;
            animation.CrossFade("death", 0.55f);
            Destroy(gameObject, 2.1f);
            // A kinematic body without gravity stays in place while the death animation plays for
            // 2.1 seconds before destruction.
            gameObject.rigidbody.isKinematic = true;
            gameObject.rigidbody.useGravity = false;
        }

        // This runs after the stage branch, so a charging boar also steps at the player at 6.3
        // units per second in the same frame as any wander step.
        if (isRun)
        {
            animation.CrossFade("run", 1.3f);
            transform.LookAt(player.transform.position);
            transform.position = Vector3.MoveTowards(transform.position, player.transform.position, Time.deltaTime * MoveSpeed);
        }
        if (isAttack)
        {
            animation.CrossFade("attack2", 1.0f);
        }

	}
}
