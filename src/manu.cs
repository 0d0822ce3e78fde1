/*
 * Main menu behaviour with three jobs: it slowly swings this object's rotation between two tagged
 * targets on a repeating 32-second cycle, it draws a full-screen menu with play, settings and quit
 * buttons through the immediate-mode GUI, and it keeps the music and sound choices in PlayerPrefs
 * as the strings "True" and "False". isEscapeClickd switches between the menu and the quit dialog:
 * Update toggles it on Escape, the menu's quit button sets it, and on each call OnGUI reads it to
 * choose the screen and to set Time.timeScale to 0 or 1.
 */
using UnityEngine;

public class manu : MonoBehaviour {
	public bool isSettingClick = false;
	public Texture musicOnText;
	public Texture musicOffText;
	public Texture texSoundOn;
	public Texture texSoundOff;
	public Texture MainBackgroung;
	Texture play ;
	Texture setting;
	Texture moreGames;
	public Texture ManuBackgroung;
	public Texture texQuit;
	public Texture close;
	
	public Texture MainBackGround;
	public Texture BackGround;
	public Texture no;
	public Texture yes ;	
	
	public Texture title;
	public Texture settingBackgroung;
	public Texture closebuttondialog;
	public GUISkin mySkin;
	
	bool soundSetting = false ;
	private GameObject switchM;
	public bool isEscapeClickd = false;
	public static bool isQuit = false;
	
	public AudioClip buttonClick;
	private bool istexTryMe = true;
	public bool closeDialog = true;
	
	public float Speed;           
	public float turnSpeed;
	
	public float Ttime;                					 
	public GameObject target1;       
	public GameObject target2;

	public GUIStyle Ad;
	void Start () 
	{
		// Both targets are found by tag once here, and Update uses them every frame, so each tag
		// must exist in the scene.
		target1 =  GameObject.FindGameObjectWithTag("target1");
		target2 =  GameObject.FindGameObjectWithTag("target2");
		
		// The quit dialog leaves timeScale at 0, so a scene reloaded from its "no" button needs
		// this reset.
		Time.timeScale = 1;
		Speed = 1f;
		turnSpeed = 0.1f;
		Ttime = 32f ;
		
		isEscapeClickd = false;
		
		// Any stored value other than "False" is saved as "True", including a missing key, which
		// reads as an empty string, so music and sound default to on.
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			PlayerPrefs.SetString("MusicOn","False");
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn","True");
			PlayerPrefs.Save();
		}
		
		if(PlayerPrefs.GetString("SoundOn") == "False")
		{
			PlayerPrefs.SetString("SoundOn","False");
			PlayerPrefs.Save() ;
		}
		else
		{
			PlayerPrefs.SetString("SoundOn","True");
			PlayerPrefs.Save() ;
		}
		
	}
	
	void Update () 
	{
		
		
		// Ttime counts down in scaled seconds and wraps to 32 once it drops below 0. From 32 down
		// to 24 the rotation eases toward target1, from 23 down to 0 it eases toward target2, and
		// between 24 and 23 it holds. At 60 frames per second the Lerp factor is about 0.016 × 0.1
		// ≈ 0.0016, so each frame closes only a tiny share of the remaining angle.
		if(Ttime < 0){
			Ttime = 32f;
		}
		if(Ttime<32f && Ttime>24f){
			Quaternion TargetRotation = Quaternion.LookRotation((target1.transform.position-transform.position).normalized);
			transform.rotation = Quaternion.Lerp(transform.rotation, TargetRotation, Time.deltaTime*turnSpeed);
		
		}else if(Ttime<23f && Ttime > 0f)
		{
	
			Quaternion TargetRotation = Quaternion.LookRotation((target2.transform.position-transform.position).normalized);
			transform.rotation = Quaternion.Lerp(transform.rotation, TargetRotation, Time.deltaTime*turnSpeed);
		
		
		
		
		}
		
		
		// While the quit dialog is open timeScale is 0, so deltaTime is 0 and the cycle pauses.
		Ttime = Ttime - Time.deltaTime;
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			isEscapeClickd = !isEscapeClickd;
			if(isEscapeClickd)
			{
				
				
				
				
			}
		}
		
	}
	
	void OnGUI () 
	{				
		// OnGUI runs at least once per frame, so the music source's enabled state follows MusicOn
		// as soon as a settings button changes it.
		if(PlayerPrefs.GetString("MusicOn") == "True")
		{
			audio.enabled = true;
			
		}
		if(PlayerPrefs.GetString("MusicOn") == "False")
		{
			audio.enabled = false ;
			
		}
		
		GUI.skin = mySkin;
		// Quit dialog: time stops while it is open. The background covers 80% by 70% of the
		// screen, which is 1024 by 504 pixels at 1280 by 720. "No" reloads the scene, and the new
		// Start restores timeScale and the flag.
		if (isEscapeClickd == true) {
			Time.timeScale = 0;
			GUI.DrawTexture(new Rect(Screen.width * 0.1f , Screen.height * 0.1f,Screen.width*0.8f,Screen.height*0.7f),BackGround );
			if(GUI.Button(new Rect(Screen.width * 0.22f, Screen.height*0.52f, Screen.width*0.22f, Screen.height*0.13f),yes,mySkin.customStyles[4])){
				Application.Quit();
			}	
			if(GUI.Button(new Rect(Screen.width * 0.58f, Screen.height*0.52f, Screen.width*0.22f, Screen.height*0.13f),no,mySkin.customStyles[4])){
				Application.LoadLevel( Application.loadedLevel);
				isEscapeClickd = false;
			}	
		}
		
		
		if(isEscapeClickd !=  true	)
		{
			Time.timeScale = 1;
			
			// The full-screen background goes first, then the title, so the settings panel and the
			// buttons are drawn over them.
			GUI.DrawTexture(new Rect(Screen.width * 0f,Screen.height*0f, Screen.width *1f ,Screen.height*1f),ManuBackgroung);
			
			GUI.DrawTexture(new Rect(Screen.width * 0.35f,Screen.height*0f, Screen.width *0.6f ,Screen.height*0.6f),title);
			
			// Each toggle shows the icon for the stored state. A click writes the opposite string
			// and saves it at once, so the other icon appears on the next GUI pass.
			if(isSettingClick == true)
			{
			GUI.DrawTexture(new Rect(Screen.width * 0.35f,Screen.height*0.33f, Screen.width *0.5f ,Screen.height*0.55f),settingBackgroung);
			
			if(PlayerPrefs.GetString("MusicOn") == "True")
			{
				if(GUI.Button(new Rect(Screen.width *0.44f , Screen.height*0.537f, Screen.width * 0.2f ,Screen.height * 0.2f),musicOnText,mySkin.customStyles[0] ))
				{
					PlayerPrefs.SetString("MusicOn","False");
					PlayerPrefs.Save();
					
				}	
				
			}
			else{
				if(GUI.Button(new Rect(Screen.width *0.44f, Screen.height*0.537f, Screen.width * 0.2f,Screen.height * 0.2f),musicOffText,mySkin.customStyles[0] ))
				{
					PlayerPrefs.SetString("MusicOn","True");
					PlayerPrefs.Save();
					
				}
				
			}
			
			
			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				if(GUI.Button(new Rect(Screen.width *0.61f, Screen.height*0.537f, Screen.width*0.2f,Screen.height*0.2f),texSoundOn,mySkin.customStyles[0] ))
				{
					PlayerPrefs.SetString("SoundOn","False");
					PlayerPrefs.Save();
					
				}
				
			}
			
			else
			{
				if(GUI.Button(new Rect(Screen.width *0.61f, Screen.height*0.537f, Screen.width*0.2f,Screen.height*0.2f),texSoundOff,mySkin.customStyles[0] ))
				{
					PlayerPrefs.SetString("SoundOn","True");
					PlayerPrefs.Save();
					
				}
				
			}
			
			
			if(closeDialog)
			{
				
				if(GUI.Button(new Rect(Screen.width *0.67f, Screen.height*0.75f, Screen.width*0.1f,Screen.height*0.1f),close,mySkin.customStyles[0] ))
				{
					isSettingClick = false;
				}
			}
			
			}
			
			
			
			// The three left-column buttons have no label and take their look from
			// customStyles[0]. From top to bottom, at 0.23, 0.391 and 0.581 of the screen height,
			// they load "LevelS", open settings and open the quit dialog.
			if(GUI.Button(new Rect(Screen.width * 0f,Screen.height*0.23f, Screen.width *0.25f ,Screen.height*0.1f),"",mySkin.customStyles[0]))
			{
				Application.LoadLevel("LevelS");
				
				
			}
			
			
			
			if(GUI.Button(new Rect(Screen.width * 0f,Screen.height*0.581f, Screen.width *0.25f ,Screen.height*0.1f),"",mySkin.customStyles[0]))
			{
				isEscapeClickd = true;
			}
			
			if(GUI.Button(new Rect(Screen.width * 0f,Screen.height*0.391f, Screen.width *0.25f ,Screen.height*0.1f),"",mySkin.customStyles[0]))
			{
				isSettingClick = true;
			}
			
			
			
			
	}
	}
}
