/*
 * Patrol over waypoint objects, driven by flags of which Start leaves exactly one true. Each frame
 * the first true flag in the order B1 to B5 picks the target: B1 heads to P2, B2 to P3, B3 to P4,
 * B4 to P5 and B5 to P1. The object walks there at 6 units per second, then fixed x and z boxes
 * test its position and reassign the flags to start the next leg.
 */
using UnityEngine;

public class stagL4 : MonoBehaviour {
	public GameObject P1;
	public GameObject P2;
	public GameObject P3;
	public GameObject P4;
	public GameObject P5;
	public bool B1;
	public bool B2;
	public bool B3;
	public bool B4;
	public bool B5;
	public bool dead;
	public bool walk;
	private int Speed = 6;
	// Use this for initialization
	void Start () {
		
		B1 = true;
		B2 = false;
		B3 = false;
		B4 = false;
		B5 = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		// MoveTowards stops exactly on the waypoint's x and z without overshooting, and the
		// object's height never changes.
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
			
			transform.LookAt(P5.transform);
			
			transform.position = Vector3.MoveTowards(transform.position , new Vector3(P5.transform.position.x,transform.position.y,P5.transform.position.z),Speed * Time.deltaTime);
			
		}
		else if(B5&&!dead){
			animation.CrossFade("walk",1);
			transform.LookAt(P1.transform);
			transform.position = Vector3.MoveTowards(transform.position , new Vector3(P1.transform.position.x,transform.position.y,P1.transform.position.z),Speed * Time.deltaTime);
		}
		
		// dead overrides every leg: the death clip plays and the object is destroyed 2.5 seconds
		// later.
		if(dead){
			animation.CrossFade("death",1);
			Destroy(gameObject,2.5f);
		}
		
		
		
		
		
		// Bounds are strict, so a position exactly on an edge does not match. For example, at x
		// 1270, z 1378 B2 becomes the only true flag, and the next frame walks toward P3. Each box
		// assigns all five flags, so when two boxes match in one frame the later one wins.
		if(transform.position.x >1250){
			if(transform.position.x <1289){
				if(transform.position.z > 1370){
					if(transform.position.z <1385){
						
						B1 = false;
						B2 = true; 
						B3 = false;
						B4 = false;
						B5 = false;
					}
				}
			}
		}
		
		
		// x 1170–1180, z 1450–1495 starts the leg toward P4.
		if(transform.position.x >1170){
			if(transform.position.x <1180){
				if(transform.position.z > 1450){
					if(transform.position.z <1495){
						
						
						
						B1 = false;
						B2 = false; 
						B3 = true;
						B4 = false;
						B5 = false;
					}
				}
			}
		}
		
		
		if(transform.position.x >1160){
			if(transform.position.x <1190){
				if(transform.position.z > 1500){
					if(transform.position.z <1490){
						
						
						B1 = false;
						B2 = false; 
						B3 = false;
						B4 = true;
						B5 = false;
						
					}
				}
			}
		}
		
		
		// x 1130–1150, z 1400–1470 starts the leg toward P5.
		if(transform.position.x >1130){
			if(transform.position.x <1150){
				if(transform.position.z > 1400){
					if(transform.position.z <1470){
						
						
						B1 = false;
						B2 = false; 
						B3 = false;
						B4 = true;
						B5 = false;
						
					}
				}
			}
		}
		
		
		
		
		// x 1110–1120, z 1360–1390 returns to the first leg, toward P2.
		if(transform.position.x >1110){
			if(transform.position.x <1120){
				if(transform.position.z > 1360){
					if(transform.position.z <1390){
						
						B1 = true;
						B2 = false; 
						B3 = false;
						B4 = false;
						B5 = false;
						
					}
				}
			}
		}
		
		
	}
	
	
	
}
