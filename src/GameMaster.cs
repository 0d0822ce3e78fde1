/*
 * Spawns the animals for a level and runs the pause menu and the quit dialog. Start looks up nine
 * spawn points and loads four prefabs from Resources. It picks totalanimals and LevelTotalTime
 * from the scene index, then spawns that many animals of the kind stored in the PlayerPrefs key
 * Enemy. Update and OnGUI both write Time.timeScale from isPauseClicked and isEscapeClickd. OnGUI
 * also turns off the FPSInputController on the Player-tagged object while a menu is up. It reads
 * GameOver and Complt from the LevelCompeletedOrGameOver component on this same object.
 * soundSetting remembers whether SoundOn was True, so it can be written back when play resumes.
 */
using UnityEngine;

public class GameMaster : MonoBehaviour {//controls the game from start to choosing menu option to play
	//gameobject referencing objects to whom message needs to be passed
	public GameObject[] SpawnPoints;
		public GameObject Boar;
		public GameObject Bear;
		public GameObject wolf;
		public GameObject lion;


		public int totalanimals;
		public int LevelTotalTime;

		public Texture pause;//used for pause menu
		public Texture pause1;
		public Texture manu;
		public Texture resume;
		public Texture restart;
		Texture close;


		public GUISkin LevlSkin;

		public bool isPauseClicked;//variables to check before game pause,during game pause and after game pause
		public Texture PauseBackgroung;
		public Texture Escape_BG;
		public Texture yes;
		public Texture no;
		public bool isEscapeClickd;
		bool soundSetting;//whether SoundOn was on before the pause or the dialog set it off

public AudioClip music;//used to reference to music audio clips

		public int adAds;//ads to run for game
		public Vector3 temppVec;

	
	//start is called after game object is loaded its all scripts
	void Start () {
		temppVec = Vector3.zero;
		isEscapeClickd = false;
		isPauseClicked = false;
		SpawnPoints = new GameObject[9];//initializes spawnpoints for animals and player
		for (int i = 0; i< SpawnPoints.Length; i++) {
			// A name with no matching object leaves null in that slot. The spawn loops use slots 0
			// to totalanimals minus 1, so scene 8 needs spawnpoint_1 to spawnpoint_8.
			SpawnPoints[i] = GameObject.Find("spawnpoint_"+(i+1));
		}
		//used to find the prefabs from the project, to run it on the game
		Boar = (GameObject) Resources.Load("BOAR",typeof(GameObject));
		Bear = (GameObject) Resources.Load("BEAR",typeof(GameObject));
		wolf = (GameObject) Resources.Load("B_Wolf",typeof(GameObject));
		lion = (GameObject) Resources.Load("LION",typeof(GameObject));
		
		//checks the level loaded and spawns total number of animals required to advance to next level
		if (Application.loadedLevel == 3) {
			totalanimals = 2;
			LevelTotalTime = 50;
		}
		if (Application.loadedLevel == 4) {
			totalanimals = 3;
			LevelTotalTime = 70;
		}
		if (Application.loadedLevel == 5) {
			totalanimals = 4;
			LevelTotalTime = 90;
		}        
		if (Application.loadedLevel == 6) {
			totalanimals = 5;
			LevelTotalTime = 110;
		}
		if (Application.loadedLevel == 7) {
			totalanimals = 6;
			LevelTotalTime = 130;
		}
		if (Application.loadedLevel == 8) {
			totalanimals = 8;
			LevelTotalTime = 150;
		}
		// Enemy picks one species for the whole level: 1 bear, 2 boar, 3 wolf, 4 lion. Any other
		// value spawns nothing. Animal i always goes to spawn point i.
		if (PlayerPrefs.GetInt ("Enemy") == 1) {
						for (int i=0; i<totalanimals; i++) {

				// Only bears are pushed sideways, by 10 to 19 units on x.
				temppVec = new Vector3(SpawnPoints[i].transform.position.x + Random.Range(10, 20), SpawnPoints[i].transform.position.y, SpawnPoints[i].transform.position.z);
				Instantiate (Bear, temppVec, SpawnPoints [i].transform.rotation);
						}
				} else if (PlayerPrefs.GetInt ("Enemy") == 2) {
						for (int i=0; i<totalanimals; i++) {
								Instantiate (Boar, SpawnPoints [i].transform.position, SpawnPoints [i].transform.rotation);
						}
				} else if (PlayerPrefs.GetInt ("Enemy") == 3) {
						for (int i=0; i<totalanimals; i++) {
								Instantiate (wolf, SpawnPoints [i].transform.position, SpawnPoints [i].transform.rotation);
						}
				} else if (PlayerPrefs.GetInt ("Enemy") == 4) {
						for (int i=0; i<totalanimals; i++) {
								Instantiate (lion, SpawnPoints [i].transform.position, SpawnPoints [i].transform.rotation);
						}
				}
		}
	//update function is called once per frame
	void Update () {
		// OnGUI runs after Update and sets timeScale again, so while the escape dialog is open
		// time stays frozen whatever this sets.
		if (isPauseClicked) {
						Time.timeScale = 0;
				}
				if (!isPauseClicked) {
			Time.timeScale = 1;
		}
		
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Each Escape press flips the dialog, muting this object's AudioSource while it is
			// open.
			isEscapeClickd = !isEscapeClickd;
			
			if(isEscapeClickd)
			{
				gameObject.GetComponent<AudioSource>().enabled = false;
			}
			else if(!isEscapeClickd)
			{
				gameObject.GetComponent<AudioSource>().enabled = true;
			}
		}
		
		
	}
	
	//OnGUI function is called when the gui texture are rendered during the rendering
	void OnGUI()//shows menu option to the player to play the game
	{
		GUI.skin = LevlSkin;
		if(isEscapeClickd)
		{
			// soundSetting is OR-ed on every GUI call, so forcing SoundOn to False on the next
			// line does not erase the record that sound was on.
			soundSetting |= PlayerPrefs.GetString("SoundOn") == "True";
			PlayerPrefs.SetString("SoundOn","False");
			Time.timeScale = 0;
			GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
			GUI.DrawTexture(new Rect(Screen.width * 0.1f,Screen.height * 0.1f,Screen.width * 0.8f,Screen.height * 0.7f),Escape_BG);
			// Yes puts the sound preference back before quitting. Application.Quit does nothing in
			// the editor, so the lines after it still run there.
			if(GUI.Button(new Rect(Screen.width * 0.22f,Screen.height * 0.52f,Screen.width * 0.22f,Screen.height * 0.13f),yes,LevlSkin.customStyles[0]))
			{
				if (soundSetting) PlayerPrefs.SetString("SoundOn","True");
				Application.Quit();
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
			}
			if(GUI.Button(new Rect(Screen.width * 0.58f,Screen.height * 0.52f,Screen.width * 0.22f,Screen.height * 0.13f),no,LevlSkin.customStyles[0]))
			{
				Time.timeScale = 1;
				// No re-arms adAds, so the next press of the pause button shows an ad.
				adAds = 1;
				isEscapeClickd = false;
				
				
				GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
			}
			
		}
		else
		{			
			// Outside the dialog time is unfrozen on every GUI call; the pause branch below
			// freezes it again.
			Time.timeScale = 1;	
			
			if(!isPauseClicked)
		{	
				gameObject.GetComponent<AudioSource>().enabled = true;
				// This runs on every unpaused GUI call. soundSetting is never cleared in this
				// class, so once set it keeps SoundOn at True.
				if (soundSetting) PlayerPrefs.SetString("SoundOn","True");
			Debug.Log(isPauseClicked);
				Debug.Log("game  not paused");
					// The pause button is hidden once the level is won or lost.
					if(!gameObject.GetComponent<LevelCompeletedOrGameOver>().GameOver && !gameObject.GetComponent<LevelCompeletedOrGameOver>().Complt)
					{
						if(GUI.Button(new Rect(Screen.width * 0.89f,Screen.height * 0.09f,Screen.width * 0.10f,Screen.height * 0.14f),pause,LevlSkin.customStyles[0]))
						{
							GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = false;
							soundSetting |= PlayerPrefs.GetString("SoundOn") == "True";
							PlayerPrefs.SetString("SoundOn","False");
							// Time stays at 1 for the rest of this frame; the next Update and GUI
							// call see isPauseClicked and freeze it.
							Time.timeScale = 1;
							
							gameObject.GetComponent<AudioSource>().enabled = false;
							
							isPauseClicked = true;
						
						// adAds is 1 only after No or Resume. Setting it to 2 allows one ad per
						// arming.
						if(adAds==1)
						{
							Debug.Log("game is paused");
							adAds = 2;
							AdsManager.Instance.ShowUnityadd();
						}
						
						
						
					}
			}
		}
		else if(isPauseClicked)
		{
			
			Time.timeScale = 0;
			GUI.DrawTexture(new Rect(Screen.width * 0f,Screen.height * 0.12f,Screen.width ,Screen.height * 0.85f),PauseBackgroung);
			if(!isPauseClicked)
				{
					
					if(GUI.Button(new Rect(Screen.width * 0.89f,Screen.height * 0.04f,Screen.width * 0.10f,Screen.height * 0.14f),pause,LevlSkin.customStyles[0]))
					{
						
						gameObject.GetComponent<AudioSource>().enabled = true;
						isPauseClicked = false;
					}
				}
				
				
				// Restart reloads the current scene. timeScale is reset first because it carries
				// over into the loaded scene.
				if(GUI.Button(new Rect(Screen.width * 0.41f,Screen.height * 0.35f,Screen.width * 0.20f,Screen.height * 0.30f),restart,LevlSkin.customStyles[0]))
				{
					
					isPauseClicked = false;
					Time.timeScale = 1;
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
					if (soundSetting) PlayerPrefs.SetString("SoundOn","True");
					Application.LoadLevel(Application.loadedLevel);
				}
				
				
				if(GUI.Button(new Rect(Screen.width * 0.15f,Screen.height * 0.35f,Screen.width * 0.20f,Screen.height * 0.30f),resume,LevlSkin.customStyles[0]))
				{
					gameObject.GetComponent<AudioSource>().enabled = true;
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
					if (soundSetting) PlayerPrefs.SetString("SoundOn","True");
					isPauseClicked = false;
					Time.timeScale = 1;
					// Resume re-arms the ad for the next pause, as No does.
					adAds = 1;
				}
				
				if(GUI.Button(new Rect(Screen.width * 0.67f,Screen.height * 0.35f,Screen.width * 0.20f,Screen.height * 0.30f),manu,LevlSkin.customStyles[0]))
				{
					
					GameObject.FindGameObjectWithTag("Player").GetComponent<FPSInputController>().enabled = true;
					if (soundSetting) PlayerPrefs.SetString("SoundOn","True");
					Time.timeScale = 1;
					// Scene 0 is loaded with timeScale already back at 1, since a frozen timeScale
					// would carry over.
					Application.LoadLevel(0);
				}
			}
		}
	}
}
