/*
 * Walks this object toward T2 across level ground until it is within 5 units, then idles; once
 * deadL2 is true it plays the death animation and is destroyed after 3.4 seconds.
 */
using UnityEngine;

public class Stag2_L2 : MonoBehaviour {

    public GameObject T2;
    private int Speed;
    public bool deadL2 = false;
 
	// Use this for initialization
	void Start () {
        Speed=5;   
          
	}
	
	// Update is called once per frame
	void Update () {

        float dist = Vector3.Distance(transform.position, T2.transform.position); 
			
        if (dist > 5.0 && ! deadL2)
	    {
            animation.CrossFade("walk",1.01f);
            transform.LookAt(T2.transform );//타겟주시
            // Using T2's x and z with this object's own y keeps movement level; Speed is in units
            // per second, so 5 covers 5 units in one second.
            transform.position = Vector3.MoveTowards(transform.position, new Vector3(T2.transform.position.x, transform.position.y, T2.transform.position.z), Speed * Time.deltaTime);
	    }
        else if(! deadL2) 
        {
            animation.CrossFade("idle1",0f);
        }

        if (deadL2)
        {                       
            animation.CrossFade("death", 1.0f);
           
            Destroy(gameObject, 3.4f);
           
        }
	}
}
