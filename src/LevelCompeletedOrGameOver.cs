/*
 * Runs a level's countdown, win and lose checks, and its on-screen panels. On the first Update it
 * copies the time limit from the GameMaster object. Each frame after that it counts the objects
 * tagged BOAR and subtracts frame time. Running out of time sets GameOver. Clearing every tagged
 * object with time left sets Complt and writes an unlock flag to PlayerPrefs. OnGUI scales a
 * 1280x800 layout to the screen, shows the time and score, and shows a challenge prompt that
 * freezes time until it is accepted. It then draws the game over or level completed panel. Either
 * end panel starts the Loading coroutine once, which shows an ad and a loading overlay.
 */
using UnityEngine;
using System.Collections;

public class LevelCompeletedOrGameOver : MonoBehaviour {
	//GUI Style For Time Left Wild Boar
	public GUIStyle timeStyle;
	public Rect timeR;
	
	//GUI Style For Score
	public GUIStyle scoreStyle;
	public Rect scoreR;
	
	//GUIStyle For Wild Anims Left
	public GUIStyle animalNo;
	public Rect animalR;
	
	//GUI Text and Style For Challenge
	public Texture2D challengeText;
	public Rect challengeR;
	public GUIStyle challengeTextOnly;
	public Rect challengeTextOnlyR;
	
	//GUI Style For Challenge Exit Button
	public GUIStyle acceptButton;
	public Rect acceptR;
	
	//GUI Texture For Game Over
	public Texture2D gameOverText ;
	public Rect gameOverR                ;            
	public GUIStyle restartStyle ;
	public Rect restartR         ;        
	public GUIStyle mainMenuStyle;
	public Rect mainMenuR        ;         
	
	//GUI Texture For Level Compeleted
	public Texture2D levelcompletedText ;
	public Rect levelcompletedR        ;	
	public GUIStyle restartStyle1  ;
	public Rect restartR1          ;         
	public GUIStyle mainMenuStyle1 ;
	public Rect mainMenuR1         ;
	public GUIStyle nextLevelStyle ;
	public Rect nextLevelR         ;     
	
	//GUI Texture Common For Level Compeleted and Game Over
	public Texture2D gameOverBackgroundT ;
	public Rect gameOverBackgroundR      ;
	
	//GUI  Texture For Last Level Complete
	public Texture2D lastLevel;
	public Rect      lastLevelR;
	
	public int score ;	
	/// <summary>
	/// Seconds left in the level, copied from GameMaster's LevelTotalTime on the first Update and
	/// counted down from there.
	/// </summary>
	public float TotalTime ;
	/// <summary>
	/// Set to 1 in Start and to 2 after the time limit is read, so the read happens only once.
	/// </summary>
	public int ab;
	public GameObject[] Animal ;	
	public int TotalAnimal;
	public bool GameOver       ;
	public bool Complt         ;
	
	public Texture2D LoadingScreen;
	public Rect      RectLoading;
	
	/// <summary>
	/// True while Loading runs; both end panels draw LoadingScreen on top while it is set.
	/// </summary>
	bool IsLoading;

	/// <summary>
	/// Design resolution that every Rect field is laid out in; OnGUI scales it to the real screen.
	/// </summary>
	float native_height=800f;            
	float native_width =1280f;	
	/// <summary>
	/// Set to 1 in Start; the first end panel sets it to 2, so the Loading coroutine starts once
	/// per instance.
	/// </summary>
	public int adAds;
	
	public Texture AnimalBar ;
	public int AnimalNumber ;
	public float disst;
	public bool challenge;
	
	public AudioClip Levelcmplt;
	bool LevelcmpltPlayed;
	/// <summary>
	/// TotalTime rounded for display, so 12.6 seconds shows as 13.
	/// </summary>
	public float tempTime;
	
	// Use this for initialization
	void Start () { 
		adAds = 1;
		score = 0;		
		challenge = true;
		
		ab = 1;
		GameOver = false;
	}
	
	
	void Update () { 
		// Reading the limit here instead of in Start relies on the GameMaster object being
		// findable by name on the first frame.
		if (ab == 1) {
			ab = 2;
			TotalTime = GameObject.Find ("GameMaster").GetComponent<GameMaster> ().LevelTotalTime;
		}
		// Counts every active object tagged BOAR, whatever the enemy type is; a count of 0 means
		// the level is cleared.
		Animal = GameObject.FindGameObjectsWithTag ("BOAR");
		TotalAnimal = Animal.Length;		
		TotalTime = TotalTime - Time.deltaTime;
		tempTime = Mathf.Round(TotalTime);
		// The limit is 1, not 0: at 0.9 seconds the level is lost, although tempTime still shows
		// 1.
		if (TotalTime < 1) {
			GameOver = true;
		}
		
		 
		// Runs on every frame while the condition holds and rewrites the same key each time.
		if (TotalAnimal < 1 && TotalTime > 1) {
			Complt = true;
		
			// The key prefix comes from Enemy (1 "L", 2 "BL", 3 "WL", 4 "LL") and the suffix is
			// the scene index minus one. For example, clearing scene 5 with Enemy 3 writes WL4 =
			// 1. Scenes outside 3–8 write nothing.
			if (PlayerPrefs.GetInt ("Enemy") == 1) {
				if (Application.loadedLevel == 3) {			
					PlayerPrefs.SetInt ("L2", 1);
				} else if (Application.loadedLevel == 4) {
					PlayerPrefs.SetInt ("L3", 1);
				} else if (Application.loadedLevel == 5) {
					PlayerPrefs.SetInt ("L4", 1);
				} else if (Application.loadedLevel == 6) {
					PlayerPrefs.SetInt ("L5", 1);
				} else if (Application.loadedLevel == 7) {
					PlayerPrefs.SetInt ("L6", 1);
				} else if (Application.loadedLevel == 8) {
					PlayerPrefs.SetInt ("L7", 1);		
				}
			} else if (PlayerPrefs.GetInt ("Enemy") == 2) {
				if (Application.loadedLevel == 3) {			
					PlayerPrefs.SetInt ("BL2", 1);
				} else if (Application.loadedLevel == 4) {
					PlayerPrefs.SetInt ("BL3", 1);
				} else if (Application.loadedLevel == 5) {
					PlayerPrefs.SetInt ("BL4", 1);
				} else if (Application.loadedLevel == 6) {
					PlayerPrefs.SetInt ("BL5", 1);
				} else if (Application.loadedLevel == 7) {
					PlayerPrefs.SetInt ("BL6", 1);
				} else if (Application.loadedLevel == 8) {
					PlayerPrefs.SetInt ("BL7", 1);		
				}
			} else if (PlayerPrefs.GetInt ("Enemy") == 3) {
				if (Application.loadedLevel == 3) {			
					PlayerPrefs.SetInt ("WL2", 1);
				} else if (Application.loadedLevel == 4) {
					PlayerPrefs.SetInt ("WL3", 1);
				} else if (Application.loadedLevel == 5) {
					PlayerPrefs.SetInt ("WL4", 1);
				} else if (Application.loadedLevel == 6) {
					PlayerPrefs.SetInt ("WL5", 1);
				} else if (Application.loadedLevel == 7) {
					PlayerPrefs.SetInt ("WL6", 1);
				} else if (Application.loadedLevel == 8) {
					PlayerPrefs.SetInt ("WL7", 1);		
				}
			} else if (PlayerPrefs.GetInt ("Enemy") == 4) {
				if (Application.loadedLevel == 3) {			
					PlayerPrefs.SetInt ("LL2", 1);
				} else if (Application.loadedLevel == 4) {
					PlayerPrefs.SetInt ("LL3", 1);
				} else if (Application.loadedLevel == 5) {
					PlayerPrefs.SetInt ("LL4", 1);
				} else if (Application.loadedLevel == 6) {
					PlayerPrefs.SetInt ("LL5", 1);
				} else if (Application.loadedLevel == 7) {
					PlayerPrefs.SetInt ("LL6", 1);
				} else if (Application.loadedLevel == 8) {
					PlayerPrefs.SetInt ("LL7", 1);		
				}
			}
			
		}			
		
	}
	
	/// <summary>
	/// Sets the lose state whatever the timer shows; OnGUI draws the game over panel on its next
	/// pass.
	/// </summary>
	public void GameOver1 () {
		GameOver = true;
	}
	
	void OnGUI () {
		// Screen.width divided by a float gives a float ratio. On a 1920x1200 screen both ratios
		// are 1.5, so a rect at (100, 50) draws at (150, 75).
		float referenceRatio = Screen.width / native_width;
		float referenceRatioY = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(referenceRatio, referenceRatioY, 1));
		
		// get remaining time and score 
		if (!GameOver && !Complt && !gameObject.GetComponent<GameMaster>().isPauseClicked && !gameObject.GetComponent<GameMaster>().isEscapeClickd ) {	
			
			GUI.Label (timeR, "Time Left: "+ tempTime, timeStyle);
			GUI.Label (scoreR, "Score: " + score, scoreStyle);
		}
		//Challenge
		if (challenge && !GameOver && !Complt && !gameObject.GetComponent<GameMaster>().isEscapeClickd) {
			// With timeScale at 0, Time.deltaTime is 0, so the countdown in Update stops while the
			// prompt is up.
			Time.timeScale = 0; 
			
			// The player lookup is skipped in the scene named "Manu".
			if ( Application.loadedLevelName != "Manu" ) {
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController> ().enabled=false;
			}		
			
			GameObject.Find ("GameMaster").GetComponent<GameMaster> ().isPauseClicked = true;
			
			GUI.DrawTexture (challengeR, challengeText); 
			// Enemy values 1 to 4 pick the animal word. Pressing accept clears challenge,
			// re-enables the player controller and clears GameMaster's pause flag.
			if (PlayerPrefs.GetInt ("Enemy") == 1) {
				GUI.Label (challengeTextOnlyR, "You have to kill " + TotalAnimal + " Bears to complete the level \n Do you accept the challenge?", challengeTextOnly);
				if (GUI.Button (acceptR, string.Empty, acceptButton)) {
					challenge = false;
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController> ().enabled=true;
					GameObject.Find ("GameMaster").GetComponent<GameMaster> ().isPauseClicked = false;
				}
			}				
			else if (PlayerPrefs.GetInt ("Enemy") == 2) {
				GUI.Label (challengeTextOnlyR, "You have to kill " + TotalAnimal + " Boars to complete the level \n Do you accept the challenge?", challengeTextOnly);
				if (GUI.Button (acceptR, string.Empty, acceptButton)) {
					challenge = false;
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController> ().enabled=true;
					GameObject.Find ("GameMaster").GetComponent<GameMaster> ().isPauseClicked = false;
				}
			}
			else if (PlayerPrefs.GetInt ("Enemy") == 3) {
				GUI.Label (challengeTextOnlyR, "You have to kill " + TotalAnimal + " Wolves to complete the level \n Do you accept the challenge?", challengeTextOnly);
				if (GUI.Button (acceptR, string.Empty, acceptButton)) {
					challenge = false;
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController> ().enabled=true;
					GameObject.Find ("GameMaster").GetComponent<GameMaster> ().isPauseClicked = false;
				}
			}
			else if (PlayerPrefs.GetInt ("Enemy") == 4) {
				GUI.Label (challengeTextOnlyR, "You have to kill " + TotalAnimal + " Lions to complete the level \n Do you accept the challenge?", challengeTextOnly);
				if (GUI.Button (acceptR, string.Empty, acceptButton)) {
					challenge = false;
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController> ().enabled=true;
					GameObject.Find ("GameMaster").GetComponent<GameMaster> ().isPauseClicked = false;
				}
			}
			
			
		}
		
		//Game Over Section Starts Here
		if (GameOver) {	

			// "H" sends Loading down its non-"U" branch.
			if (adAds==1){
				IsLoading =true;
				adAds =2;
				StartCoroutine("Loading","H");
			}


			if ( Application.loadedLevelName != "Manu" )
			{
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController> ().enabled=false;
			
			}
			
			
			// The panel is hidden while GameMaster's pause flag is set, but the loading overlay
			// below still draws.
			if (! gameObject.GetComponent<GameMaster>().isPauseClicked) {
				
				GUI.DrawTexture(gameOverBackgroundR , gameOverBackgroundT)  ;
				
				GUI.DrawTexture(gameOverR , gameOverText);
				if ( GUI.Button (restartR, "",restartStyle))
				{					
					// Reloads the current scene by index; main menu loads scene 0.
					Application.LoadLevel(Application.loadedLevel); 
				}
				
				
				if ( GUI.Button (mainMenuR , "", mainMenuStyle) )
				{
					Application.LoadLevel(0) ;					
				}
				
				
				
			}
			
			if (IsLoading) {
				GUI.DrawTexture ( RectLoading , LoadingScreen);		
			}
			
		}
		
		//Level Compleeted Section Starts Here
		else if (Complt) {
			if (adAds==1){
				Debug.Log("unity");
				// The huge time keeps Update from setting GameOver after a win. GameOver is tested
				// first in this chain and would replace the completion panel.
				TotalTime = 1000000;
				IsLoading =true;
				adAds =2;
				StartCoroutine("Loading","U");
			}
			
			// Unlike the game over branch, there is no "Manu" check here.
			GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController> ().enabled=false;
			
			if (! gameObject.GetComponent<GameMaster>().isPauseClicked) {
				
				// The completion sound plays once, the first time the screen shows.
				if (!LevelcmpltPlayed) {
					LevelcmpltPlayed = true;
					audio.PlayOneShot(Levelcmplt,1);
				}
				
				// Scene index 8 shows the lastLevel texture instead of the usual completion
				// texture.
				if ( Application.loadedLevel == 8 ) {
					GUI.DrawTexture(lastLevelR , lastLevel);	
				}
				else {
					GUI.DrawTexture(levelcompletedR, levelcompletedText);
				}
				
				if ( GUI.Button (mainMenuR1 , "", mainMenuStyle1) )
				{
					// Main menu here loads scene 2, while the game over panel loads scene 0.
					Application.LoadLevel(2);
				}
				
				if ( GUI.Button (nextLevelR, "", nextLevelStyle) )
				{
					// Next level loads the scene named "LevelS" rather than an index.
					Application.LoadLevel("LevelS");
				}
				
				
			} 	
			
			if (IsLoading) {
				GUI.DrawTexture ( RectLoading , LoadingScreen);		
			}
			
		}
		
	}
	
	/// <summary>
	/// Waits one second, then shows an ad through the AdsManager singleton: "U" calls ShowUnityadd
	/// and any other value calls ShowHeyzapp. After another second it clears IsLoading so the
	/// overlay stops drawing.
	/// </summary>
	IEnumerator Loading(string adNetwork){
		Debug.Log("call");
		yield return new WaitForSeconds(1f);
		if (adNetwork.Equals("U")){
			AdsManager.Instance.ShowUnityadd();}
		else{
			AdsManager.Instance.ShowHeyzapp();
		}
		
		yield return new WaitForSeconds(1f);
		IsLoading=false;
	}
}
