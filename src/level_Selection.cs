/*
 * Runs a two-screen menu for choosing an animal and then a level, drawn with Unity's
 * immediate-mode GUI. Start reads the music setting, finds four animal objects by tag and resets
 * the menu state. Update turns this object toward whichever animals are active and moves it closer
 * until it is within a set distance. OnGUI draws the animal screen or the level screen depending
 * on slect_Level: the first cycles animalNum through 1–4, shows only that animal and writes it to
 * the PlayerPrefs key "Enemy"; the second reads "Enemy" to choose a background and six level
 * buttons, whose unlock state comes from PlayerPrefs. Choosing an open level starts a coroutine
 * that waits, shows an interstitial and loads a scene by build index.
 */
using UnityEngine;
using System.Collections;

public class level_Selection : MonoBehaviour 
{
	/// <summary>
	/// Starts false. Only the coroutine sets it, and nothing in this class clears it, so each
	/// instance starts at most one level load.
	/// </summary>
	bool IsLoading;
	public GameObject bear;
	public GameObject boar;
	public GameObject wolf;
	public GameObject lion;

	/// <summary>
	/// Full-screen backgrounds for the level screen, picked by the stored "Enemy" value 1 to 4 in
	/// that order.
	/// </summary>
	public Texture mainBG1;
	public Texture mainBG2;
	public Texture mainBG3;
	public Texture mainBG4;
	public Texture mainBG11;
	public Texture bear_sapie;
	public Texture boar_sapie;
	public Texture wolf_sapie;
	public Texture lion_sapie;
	public Texture go_for_hunt;
	public Texture main_manu;
	public Texture select_hunt;
	/// <summary>
	/// Level button images: L1–L6 are used when "Enemy" is 1, BL when 2, WL when 3 and LL when 4.
	/// The digit is the level number.
	/// </summary>
	public Texture L1;
	public Texture L2;
	public Texture L3;
	public Texture L4;
	public Texture L5;
	public Texture L6;
	public Texture BL1;
	public Texture BL2;
	public Texture BL3;
	public Texture BL4;
	public Texture BL5;
	public Texture BL6;
	public Texture WL1;
	public Texture WL2;
	public Texture WL3;
	public Texture WL4;
	public Texture WL5;
	public Texture WL6;
	public Texture LL1;
	public Texture LL2;
	public Texture LL3;
	public Texture LL4;
	public Texture LL5;
	public Texture LL6;
	/// <summary>
	/// Drawn in place of a level that is not unlocked; clicking it does nothing.
	/// </summary>
	public Texture Locekd;
	/// <summary>
	/// Picks the screen OnGUI draws: false for the animal screen, true for the level screen.
	/// </summary>
	public bool slect_Level;
	/// <summary>
	/// Start clears it. While it is true, OnGUI draws neither screen.
	/// </summary>
	public bool isEscapeClickd;
	public Texture BackGround;
	public Texture yes;
	public Texture no;
	public bool Select_Animal;
	public  bool isBearSelected;
	public bool  isBoarSelected;
	public bool  isWolfSelected;
	public bool  isLionselected;
	/// <summary>
	/// Distance per second passed to MoveTowards in Update; Start sets it to 2, replacing any
	/// inspector value.
	/// </summary>
	public float speed;
	public Texture Back;
	public Texture next;
	public Texture title;
	public Texture previous;
	public bool isButtonClicked;
	public GUISkin LevlSkin;
	/// <summary>
	/// Starts at 0 unless the inspector sets it, so the first pass on animal 1 plays the bear
	/// sound.
	/// </summary>
	public int ab;
	/// <summary>
	/// Current animal, 1 to 4. The Next and Previous buttons only appear inside that range, so it
	/// never leaves it.
	/// </summary>
	public int animalNum;
	public AudioClip BearSound;
	public AudioClip BoarSound;
	public AudioClip WolfSound;
	public AudioClip music;

	void Start () 
	{

		// The music plays once on entry while it is on; each branch keeps the value it found.
		if (PlayerPrefs.GetString ("MusicOn") == "True") {
			
			// The legacy audio property uses this object's AudioSource, so the object needs one
			// for music and animal sounds.
			audio.PlayOneShot(music,1);
			PlayerPrefs.SetString("MusicOn","True");
		}

		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString ("MusicOn", "False");
		}



		// Every entry to the scene starts on the animal screen with the first animal, whatever was
		// chosen before.
		animalNum=1;
		slect_Level = false;
		isEscapeClickd=false;
		Select_Animal=true;
	
		// These tag lookups replace any inspector values. If a tag matches no object, the lookup
		// returns null, and the SetActive calls below throw.
		bear=GameObject.FindGameObjectWithTag("BEAR");
		boar=GameObject.FindGameObjectWithTag("BOAR");
		wolf=GameObject.FindGameObjectWithTag("WOLF");
		lion=GameObject.FindGameObjectWithTag("Lion");


		// All four animals start active, so the first Update steers toward each of them in turn.
		// After that, OnGUI leaves only the chosen animal active.
		bear.SetActive (true);
		boar.SetActive (true);
		wolf.SetActive (true);
		lion.SetActive (true);


		isBearSelected = true;
		isBoarSelected = true;
		isWolfSelected = true;	
		isLionselected = true;

		speed = 2f;

		
	
	}
	
	
	/// <summary>
	/// Each active animal gets the same turn-and-approach step. Whichever active animal is handled
	/// last in a frame has the final say on rotation and position.
	/// </summary>
	void Update () 
	{

		if (bear.gameObject.activeInHierarchy) 
		{
			// Lerp with t = deltaTime × 2 covers a fixed share of the remaining angle each frame.
			// At 60 fps, t ≈ 0.033, so about 3% of the gap closes per frame, easing in rather than
			// snapping.
			var rotation = Quaternion.LookRotation((bear.transform.position - transform.position).normalized);		
			transform.rotation = Quaternion.Lerp (transform.rotation, rotation, Time.deltaTime * 2.0f);	

			float distanceFromBear = Vector3.Distance (bear.transform.position, transform.position);				
			// The approach stops once the distance is 10 or less. At speed 2 and 60 fps, each step
			// is about 0.033 units, so the object stops just inside that distance.
			if (distanceFromBear > 10) 
			{
				transform.position = Vector3.MoveTowards (transform.position,bear.transform.position,Time.deltaTime * speed);	
			}		
		}

		// Blocks run in the order bear, wolf, boar, lion, not in animalNum order.
		if (wolf.gameObject.activeInHierarchy) 
		{
			var rotation = Quaternion.LookRotation((wolf.transform.position - transform.position).normalized);		
			transform.rotation = Quaternion.Lerp (transform.rotation, rotation, Time.deltaTime * 2.0f);	
			float distancefromWolf = Vector3.Distance (wolf.transform.position, transform.position);				
			if (distancefromWolf > 10) 
			{
				transform.position = Vector3.MoveTowards (transform.position,wolf.transform.position,Time.deltaTime * speed);	
			}		
		}	

		if (boar.gameObject.activeInHierarchy) 
		{
			var rotation = Quaternion.LookRotation((boar.transform.position - transform.position).normalized);		
			transform.rotation = Quaternion.Lerp (transform.rotation, rotation, Time.deltaTime * 2.0f);	
			float distanceFromBoar= Vector3.Distance (boar.transform.position, transform.position);				
			// Boar and lion stop farther away, at 13 units, than bear and wolf at 10.
			if (distanceFromBoar > 13) 
			{
				transform.position = Vector3.MoveTowards (transform.position,boar.transform.position,Time.deltaTime * speed);	
			}			
		}	
		
		if (lion.gameObject.activeInHierarchy) 
		{

			var rotation = Quaternion.LookRotation((lion.transform.position - transform.position).normalized);	
			transform.rotation = Quaternion.Lerp (transform.rotation, rotation, Time.deltaTime * 2.0f);	
			float distanceFromlion= Vector3.Distance (lion.transform.position, transform.position);				
			if (distanceFromlion > 13) 
			{
				transform.position = Vector3.MoveTowards (transform.position,lion.transform.position,Time.deltaTime * speed);	
			}		
		}	
	}
	

/// <summary>
/// Unity can call OnGUI several times per frame, once for each GUI event. Each call redraws the
/// whole screen from the fields, and flags changed by a click take effect on the next call.
/// </summary>
void OnGUI()
{
		GUI.skin=LevlSkin;
		if (slect_Level==false && isEscapeClickd==false)
		{
			// Forces normal time on every pass, so time runs normally even if it was paused before
			// this scene.
			Time.timeScale=1;

			// Drawn as a button only to use the skin's style; the click result is ignored.
			GUI.Button(new Rect(Screen.width*0.0f,Screen.height*0.1f,Screen.width*0.4f,Screen.height*0.2f),title,LevlSkin.customStyles[0]);
			
			// The && short-circuits, so the button is neither drawn nor clickable once animalNum
			// reaches 4. From 3, one click gives 4, and the button then disappears.
			if (animalNum<4 && GUI.Button(new Rect(Screen.width*0.8f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.15f),next,LevlSkin.customStyles[0])) 
			{			
				animalNum=animalNum+1;

				if (animalNum==4)
				{
					Debug.Log("Lion");
				}

			}
			if (animalNum>1 && GUI.Button(new Rect(Screen.width*0.1f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.15f),previous,LevlSkin.customStyles[0])) 
			{
				animalNum=animalNum-1;
			}

			// Shows the start ad before leaving for the scene named "Manu".
			if (GUI.Button(new Rect(Screen.width*0.0f,Screen.height*0.7f,Screen.width*0.3f,Screen.height*0.3f),main_manu,LevlSkin.customStyles[0])) 
			{
				AdsManager.Instance.ShowStartApp();
				Application.LoadLevel("Manu");
			}

			if (GUI.Button(new Rect(Screen.width*0.7f,Screen.height*0.7f,Screen.width*0.3f,Screen.height*0.3f),go_for_hunt,LevlSkin.customStyles[0])) 
			{
				
				// The next OnGUI call shows the level screen for the animal stored in "Enemy"
				// below.
				slect_Level=true;
				
				
			}
			
			// The four blocks below are separate ifs on animalNum, and exactly one matches because
			// animalNum stays within 1–4.
			if (animalNum==1)
			{
					
					// Because OnGUI runs several times per frame, the ab comparison keeps the
					// sound from playing again on every call while the same animal stays selected.
					if (PlayerPrefs.GetString("SoundOn")=="True" && ab != animalNum)
					{
					  audio.PlayOneShot(BearSound,0.5f);
					}

					GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.62f,Screen.width*0.5f,Screen.height*0.38f),bear_sapie);
					// Leaving only the chosen animal active makes Update follow that animal alone.
					bear.SetActive(true);
					boar.SetActive (false);
					wolf.SetActive(false);
					lion.SetActive (false);					
					// Written on every pass, not only on change. The level screen reads this value
					// to choose its layout.
					PlayerPrefs.SetInt("Enemy",1);
			}
		
			if (animalNum==2)
			{	
					if (PlayerPrefs.GetString("SoundOn")=="True" && ab != animalNum)
					{
						audio.PlayOneShot(BoarSound,0.5f);
					}

					GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.62f,Screen.width*0.5f,Screen.height*0.38f),boar_sapie);				
					bear.SetActive(false);
					boar.SetActive (true);
					wolf.SetActive(false);
					lion.SetActive (false);					
					PlayerPrefs.SetInt("Enemy",2);
			}

			if (animalNum==3)
			{
					if (PlayerPrefs.GetString("SoundOn")=="True" && ab != animalNum)
				    {
				    	
						audio.PlayOneShot(WolfSound,0.5f);
					}
					GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.62f,Screen.width*0.5f,Screen.height*0.38f),wolf_sapie);
					bear.SetActive(false);
					boar.SetActive (false);
					wolf.SetActive(true);
					lion.SetActive (false);
					PlayerPrefs.SetInt("Enemy",3);
			}

			if (animalNum==4)
			{
					if (PlayerPrefs.GetString("SoundOn")=="True" && ab != animalNum)
					{
						
						audio.PlayOneShot(WolfSound,0.5f);
					}					
					GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.62f,Screen.width*0.5f,Screen.height*0.38f),lion_sapie);
					bear.SetActive(false);
					boar.SetActive (false);
					wolf.SetActive(false);
					lion.SetActive (true);
					PlayerPrefs.SetInt("Enemy",4);
			}
			// ab is the animal whose sound has played, so each choice plays its sound once.
			ab = animalNum;
			
		}
		
		// Level screen. Its four blocks match on the stored "Enemy" value, not on animalNum.
		if (slect_Level==true && isEscapeClickd==false)
		{
			 	
			// A missing key reads as an empty string, so it becomes "True". Only an explicit
			// "False" is kept.
			if (PlayerPrefs.GetString("SoundOn")!="False") PlayerPrefs.SetString("SoundOn","True");
			Time.timeScale=1;
			
			// These checks are separate ifs. A Back click leaves "Enemy" unchanged, so no second
			// block matches in the same pass.
			if (PlayerPrefs.GetInt("Enemy")==1)
			{
				GUI.DrawTexture(new Rect(Screen.width*0.0f,Screen.height*0.0f,Screen.width*1f,Screen.height*1f),mainBG1);	

				// Shows the start ad and returns to the animal screen on the next OnGUI call. The
				// animal choice is kept.
				if (GUI.Button(new Rect(Screen.width*0.64f,Screen.height*0.7f,Screen.width*0.2f,Screen.height*0.17f),Back,LevlSkin.customStyles[0])) 
				{		
					AdsManager.Instance.ShowStartApp();
					slect_Level=false;
				}


				// Level 1 never has a lock check. Level n loads build index n + 2, so this loads 3
				// and level 6 loads 8.
				if (GUI.Button(new Rect(Screen.width*0.21f,Screen.height*0.3f,Screen.width*0.14f,Screen.height*0.18f),L1,LevlSkin.customStyles[0])) 
				{				
					// Writes animalNum again. It matches the value already stored by the animal
					// screen, which set both.
					PlayerPrefs.SetInt("Enemy",animalNum);
					StartCoroutine("ShowINterstitialAndLoadLevel", 3);		
				}

				// GetInt returns 0 for a missing key, so a level stays locked until its key is
				// exactly 1. Bear levels use the keys L2–L6.
				if (PlayerPrefs.GetInt("L2")==1)
				{
					if (GUI.Button(new Rect(Screen.width*0.376f,Screen.height*0.301f,Screen.width*0.14f,Screen.height*0.18f),L2,LevlSkin.customStyles[0])) 
					{								
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 4);	
					}
				
				}
				else 
				{
					// Placeholder with a slightly different rectangle from the open button. Its
					// click result is ignored.
					GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.301f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
					
				}
				
				if (PlayerPrefs.GetInt("L3")==1)
				{
					if (GUI.Button(new Rect(Screen.width*0.53604f,Screen.height*0.301f,Screen.width*0.14f,Screen.height*0.18f),L3,LevlSkin.customStyles[0])) 
					{			
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 5);							
					}
				
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.5304f,Screen.height*0.301f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
							
				if (PlayerPrefs.GetInt("L4")==1)
				{
					if (GUI.Button(new Rect(Screen.width*0.212f,Screen.height*0.52f,Screen.width*0.14f,Screen.height*0.18f),L4,LevlSkin.customStyles[0])) 
					{				
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 6);							
					}				
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
					
				if (PlayerPrefs.GetInt("L5")==1)
				{
					if (GUI.Button(new Rect(Screen.width*0.375f,Screen.height*0.52f,Screen.width*0.14f,Screen.height*0.18f),L5,LevlSkin.customStyles[0])) 
					{			
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 7);					
					}					
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
					
				if (PlayerPrefs.GetInt("L6")==1)
				{
					if (GUI.Button(new Rect(Screen.width*0.54504f,Screen.height*0.52f,Screen.width*0.14f,Screen.height*0.18f),L6,LevlSkin.customStyles[0])) 
					{				
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 8);						
					}					
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.5378f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
				
			}
			
			// Same layout as the first block, with boar images and the unlock keys BL2–BL6. Build
			// indices are again 3 to 8.
			if (PlayerPrefs.GetInt("Enemy")==2) 
			{
				GUI.DrawTexture(new Rect(Screen.width*0.0f,Screen.height*0.0f,Screen.width*1f,Screen.height*1f),mainBG2);
				
				
				if (GUI.Button(new Rect(Screen.width*0.64f,Screen.height*0.7f,Screen.width*0.2f,Screen.height*0.17f),Back,LevlSkin.customStyles[0])) 
				{
					AdsManager.Instance.ShowStartApp();
					slect_Level=false;
				}
				
				if (GUI.Button(new Rect(Screen.width*0.209f,Screen.height*0.3f,Screen.width*0.13f,Screen.height*0.18f),BL1,LevlSkin.customStyles[0])) 
				{			
					PlayerPrefs.SetInt("Enemy",animalNum);
					StartCoroutine("ShowINterstitialAndLoadLevel", 3);						
				}
				
				
				if (PlayerPrefs.GetInt("BL2")==1)
				{
					if (GUI.Button(new Rect(Screen.width*0.375f,Screen.height*0.301f,Screen.width*0.13f,Screen.height*0.18f),BL2,LevlSkin.customStyles[0])) 
					{						
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 4);						
					}
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.301f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
				
				if (PlayerPrefs.GetInt("BL3")==1)
				{
					if (GUI.Button(new Rect(Screen.width*0.5304f,Screen.height*0.301f,Screen.width*0.13f,Screen.height*0.18f),BL3,LevlSkin.customStyles[0])) 
					{		
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 5);						
					}
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.5304f,Screen.height*0.301f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}				
				
				if (PlayerPrefs.GetInt("BL4")==1)
				{
					if (GUI.Button(new Rect(Screen.width*0.208f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),BL4,LevlSkin.customStyles[0])) 
					{					
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 6);						
					}					
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
				
				if (PlayerPrefs.GetInt("BL5")==1)
				{
					if (GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),BL5,LevlSkin.customStyles[0])) 
					{			
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 7);
					}
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
				
				if (PlayerPrefs.GetInt("BL6")==1)
				{
					if (GUI.Button(new Rect(Screen.width*0.5304f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),BL6,LevlSkin.customStyles[0])) 
					{	
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 8);							
					}
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.5378f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}				
			}
		
			// Wolf layout, using the keys WL2–WL6 and the same build indices 3 to 8.
			if (PlayerPrefs.GetInt("Enemy")==3) 
			{
				
				GUI.DrawTexture(new Rect(Screen.width*0.0f,Screen.height*0.0f,Screen.width*1f,Screen.height*1f),mainBG3);
				if (GUI.Button(new Rect(Screen.width*0.64f,Screen.height*0.7f,Screen.width*0.2f,Screen.height*0.17f),Back,LevlSkin.customStyles[0])) 
				{
					AdsManager.Instance.ShowStartApp();				
					slect_Level=false;
				}
				
				if (GUI.Button(new Rect(Screen.width*0.207f,Screen.height*0.3f,Screen.width*0.13f,Screen.height*0.18f),WL1,LevlSkin.customStyles[0])) 
				{							
					PlayerPrefs.SetInt("Enemy",animalNum);
					StartCoroutine("ShowINterstitialAndLoadLevel", 3);						
				}
				
				
				if (PlayerPrefs.GetInt("WL2")==1)
				{				
					if (GUI.Button(new Rect(Screen.width*0.3742f,Screen.height*0.302f,Screen.width*0.13f,Screen.height*0.18f),WL2,LevlSkin.customStyles[0])) 
					{	
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 4);						
					}
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.301f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
				
				if (PlayerPrefs.GetInt("WL3")==1)
				{						
					if (GUI.Button(new Rect(Screen.width*0.5324f,Screen.height*0.305f,Screen.width*0.13f,Screen.height*0.18f),WL3,LevlSkin.customStyles[0])) 
					{						
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 5);						
					}
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.5304f,Screen.height*0.301f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
				
				if (PlayerPrefs.GetInt("WL4")==1)
				{					
					if (GUI.Button(new Rect(Screen.width*0.207f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),WL4,LevlSkin.customStyles[0])) 
					{				
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 6);						
					}
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
				
				if (PlayerPrefs.GetInt("WL5")==1)
				{					
					if (GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),WL5,LevlSkin.customStyles[0])) 
					{				
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 7);						
					}
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
				
				if (PlayerPrefs.GetInt("WL6")==1)
				{			
					if (GUI.Button(new Rect(Screen.width*0.5304f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),WL6,LevlSkin.customStyles[0])) 
					{					
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 8);						
					}					
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.5378f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}				
				
			}
			
			// Lion layout, using the keys LL2–LL6 and the same build indices 3 to 8.
			if (PlayerPrefs.GetInt("Enemy")==4) 
			{
				
				GUI.DrawTexture(new Rect(Screen.width*0.0f,Screen.height*0.0f,Screen.width*1f,Screen.height*1f),mainBG4);
				if (GUI.Button(new Rect(Screen.width*0.64f,Screen.height*0.7f,Screen.width*0.2f,Screen.height*0.17f),Back,LevlSkin.customStyles[0])) 
				{	
					AdsManager.Instance.ShowStartApp();
					slect_Level=false;
				}
				
				if (GUI.Button(new Rect(Screen.width*0.207f,Screen.height*0.3f,Screen.width*0.13f,Screen.height*0.18f),LL1,LevlSkin.customStyles[0])) 
				{			
					PlayerPrefs.SetInt("Enemy",animalNum);
					StartCoroutine("ShowINterstitialAndLoadLevel", 3);
				}
				
				if (PlayerPrefs.GetInt("LL2")==1)
				{						
					if (GUI.Button(new Rect(Screen.width*0.3742f,Screen.height*0.302f,Screen.width*0.13f,Screen.height*0.18f),LL2,LevlSkin.customStyles[0])) 
					{										
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 4);						
					}
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.301f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
				
				if (PlayerPrefs.GetInt("LL3")==1)
				{					
					if (GUI.Button(new Rect(Screen.width*0.5324f,Screen.height*0.305f,Screen.width*0.13f,Screen.height*0.18f),LL3,LevlSkin.customStyles[0])) 
					{											
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 5);						
					}
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.5304f,Screen.height*0.301f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
				
				if (PlayerPrefs.GetInt("LL4")==1)
				{					
					if (GUI.Button(new Rect(Screen.width*0.207f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),LL4,LevlSkin.customStyles[0])) 
					{				
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 6);						
					}
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
				
				if (PlayerPrefs.GetInt("LL5")==1)
				{					
					if (GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),LL5,LevlSkin.customStyles[0])) 
					{				
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 7);						
					}
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.37f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}
				
				if (PlayerPrefs.GetInt("LL6")==1)
				{					
					if (GUI.Button(new Rect(Screen.width*0.5304f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),LL6,LevlSkin.customStyles[0])) 
					{					
						PlayerPrefs.SetInt("Enemy",animalNum);
						StartCoroutine("ShowINterstitialAndLoadLevel", 8);						
					}					
				}
				else 
				{
					GUI.Button(new Rect(Screen.width*0.5378f,Screen.height*0.52f,Screen.width*0.13f,Screen.height*0.18f),Locekd,LevlSkin.customStyles[0]);
				}				
				
			}
		}
}

	/// <summary>
	/// Started through StartCoroutine with the method name as a string, so renaming this method
	/// breaks those calls at run time rather than at compile time. The parameter is the target
	/// scene's build index.
	/// </summary>
	IEnumerator ShowINterstitialAndLoadLevel(int level)
	{		
		// A level is loading already: a second click starts no second ad or load.
		if (IsLoading) yield break;
		// Set before the wait, so clicks made during the three seconds find it already true.
		IsLoading = true;
		// WaitForSeconds uses scaled time. OnGUI keeps timeScale at 1 on this screen, so this is
		// three real seconds.
		yield return new WaitForSeconds (3);		
		AdsManager.Instance.ShowInterstitial ();
		// The int overload loads by build index, so scenes 3 to 8 must be in the build settings in
		// level order. The chosen animal reaches that scene only through the "Enemy" key.
		Application.LoadLevel (level);		
	}
}
