/*
 * Three-point walker switched by trigger contacts rather than coordinates. The first true flag
 * picks the target: bool1 heads to Point_2, bool2 to Point_3 and bool3 to Point_1. Update walks
 * toward it at 3 units per second and keeps its own height, and OnTriggerEnter changes the flags
 * according to the tag it touches.
 */
using UnityEngine;

public class stag_movement : MonoBehaviour {
	
	public GameObject Point_1;
	public GameObject Point_2;
	
	public GameObject Point_3;
	
	public bool bool1;
	public bool bool2;
	public bool bool3;
	public bool dead;
	
	
	public Texture blood;
	
	
	private int Speed = 3;
	// Use this for initialization
	void Start () {
		
		// Starts on the leg toward Point_2.
		bool1 = true;
		bool2 = false;
		bool3 = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		if(bool1&&!dead){
			animation.CrossFade("walk",1);	
			transform.LookAt(Point_2.transform);
			transform.position = Vector3.MoveTowards(transform.position , new Vector3(Point_2.transform.position.x,transform.position.y,Point_2.transform.position.z),Speed * Time.deltaTime);		
		}
		else if(bool2&&!dead){
			animation.CrossFade("walk",1);	
			
			transform.LookAt(Point_3.transform);
			
			transform.position = Vector3.MoveTowards(transform.position , new Vector3(Point_3.transform.position.x,transform.position.y,Point_3.transform.position.z),Speed * Time.deltaTime);
			
		}
		else if(bool3&&!dead){
			animation.CrossFade("walk",1);
			transform.LookAt(Point_1.transform);
			transform.position = Vector3.MoveTowards(transform.position , new Vector3(Point_1.transform.position.x,transform.position.y,Point_1.transform.position.z),Speed * Time.deltaTime);
		}
		
		// Once dead is set, movement stops, the death clip plays and the object is destroyed 5.3
		// seconds later.
		if(dead){
			animation.CrossFade("death",1);
			Destroy(gameObject,5.3f);
		}
		
	}
	
	/// <summary>
	/// Each known tag sets one flag and clears the other two. Point_1 starts the leg to Point_3,
	/// Point_2 the leg to Point_1, and Point_3 the leg to Point_2. Any other tag changes nothing.
	/// </summary>
	void OnTriggerEnter(Collider coll){
		
		if(coll.gameObject.tag == "Point_1")
		{
			bool2 = true;
			bool1 = false;
			bool3 = false;
		}
		else if(coll.gameObject.tag == "Point_2")
		{
			bool2 = false;
			bool1 = false;
			bool3 = true;
		}
		
		
		else if(coll.gameObject.tag == "Point_3")
		{
			bool1 = true;
			bool2 = false;
			bool3 = false;
		}
		
	}
}
