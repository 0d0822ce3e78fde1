using UnityEngine;

/// <summary>
/// Pressing Escape opens a quit dialog, and the game is frozen while it shows.
/// </summary>
public class gameover : MonoBehaviour {
	public Texture MainBackGround;
	public Texture BackGround;
	public Texture no;
	public Texture yes ;
	public bool isButtonClicked = false;
	public GUISkin LevlSkin; 
	public bool IsQuit = false;
	public bool quit = false;
	// Use this for initialization
	void Start () 
	{
		IsQuit = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			IsQuit = true;
		}
	}
	void OnGUI () {
		if (IsQuit) 
		{
			// This is set on every GUI pass while the dialog is open, which freezes time-scaled
			// movement.
			Time.timeScale = 0;
			// A lower depth draws on top of other OnGUI scripts.
			GUI.depth = -1000;
			GUI.skin = LevlSkin;
			GUI.DrawTexture(new Rect(Screen.width * 0.1f , Screen.height * 0.1f,Screen.width*0.8f,Screen.height*0.7f),BackGround );
			if(GUI.Button(new Rect(Screen.width * 0.18f, Screen.height*0.62f, Screen.width*0.22f, Screen.height*0.12f),yes,LevlSkin.customStyles[0])){
				Application.Quit();
			}	
			if(GUI.Button(new Rect(Screen.width * 0.63f, Screen.height*0.62f, Screen.width*0.22f, Screen.height*0.12f),no,LevlSkin.customStyles[0])){
				// The "no" answer reloads the current scene, with time running again, since
				// timeScale carries across scene loads.
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel);
			}			

		}

	}




}
