/*
 * Four-leg waypoint walker. The first true flag among B1 to B4 picks the target: B1 heads to P2,
 * B2 to P3, B3 to P4 and B4 to P1. The object walks there at 6 units per second, and after each
 * move fixed x and z boxes reassign all four flags to begin the next leg.
 */
using UnityEngine;

public class stagL5 : MonoBehaviour {
	public GameObject P1;
	public GameObject P2;
	public GameObject P3;
	public GameObject P4;
	public bool B1;
	public bool B2;
	public bool B3;
	public bool B4;
	public bool B5;
	public bool dead;
	private int Speed = 6;
	// Use this for initialization
	void Start () {
		
		// Starts on the first leg, toward P2.
		B1 = true;
		B2 = false;
		B3 = false;
		B4 = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		// Only the waypoint's x and z are used, so the object's height stays fixed.
		if(B1&&!dead){
			animation.CrossFade("walk",1);	
			transform.LookAt(P2.transform);
			transform.position = Vector3.MoveTowards(transform.position , new Vector3(P2.transform.position.x,transform.position.y,P2.transform.position.z),Speed * Time.deltaTime);		
		}
		else if(B2&&!dead){
			animation.CrossFade("walk",1);	
			
			transform.LookAt(P3.transform);
			
			transform.position = Vector3.MoveTowards(transform.position , new Vector3(P3.transform.position.x,transform.position.y,P3.transform.position.z),Speed * Time.deltaTime);
			
		}
		else if(B3&&!dead){
			animation.CrossFade("walk",1);	
			
			transform.LookAt(P4.transform);
			
			transform.position = Vector3.MoveTowards(transform.position , new Vector3(P4.transform.position.x,transform.position.y,P4.transform.position.z),Speed * Time.deltaTime);
			
		}
		else if(B4&&!dead){
			animation.CrossFade("walk",1);
			transform.LookAt(P1.transform);
			transform.position = Vector3.MoveTowards(transform.position , new Vector3(P1.transform.position.x,transform.position.y,P1.transform.position.z),Speed * Time.deltaTime);
		}
		
		// dead stops every leg: the death clip plays and the object is destroyed after 2.5
		// seconds.
		if(dead){
			animation.CrossFade("death",1);
			Destroy(gameObject,2.5f);
		}
		
		
		
		
		
		// Strict bounds x 1180–1200, z 1430–1465 start the leg toward P3. For example, at x 1190,
		// z 1450 B2 becomes the only true flag.
		if(transform.position.x >1180){
			if(transform.position.x <1200){
				if(transform.position.z > 1430){
					if(transform.position.z <1465){
						
						B1 = false;
						B2 = true; 
						B3 = false;
						B4 = false;
					}
				}
			}
		}
		
		
		// x 1210 to 1250 and z 1430 to 1465 start the leg toward P4.
		if(transform.position.x >1210){
			if(transform.position.x <1250){
				if(transform.position.z > 1430){
					if(transform.position.z <1465){
						B1 = false;
						B2 = false; 
						B3 = true;
						B4 = false;
					}
				}
			}
		}
		
		
		// x 1260–1280, z 1480–1490 starts the leg toward P1.
		if(transform.position.x >1260){
			if(transform.position.x <1280){
				if(transform.position.z > 1480){
					if(transform.position.z <1490){
						
						B1 = false;
						B2 = false; 
						B3 = false;
						B4 = true;
					}
				}
			}
		}
		
		
		// x 1170–1190, z 1500–1540 returns to the first leg, toward P2.
		if(transform.position.x >1170){
			if(transform.position.x <1190){
				if(transform.position.z > 1500){
					if(transform.position.z <1540){
						
						B1 = true;
						B2 = false; 
						B3 = false;
						B4 = false;
						
					}
				}
			}
		}
		
		
	}
	
	
	
}
