/*
 * Runs a menu scene with Unity's immediate-mode GUI, driven by the stored "MusicOn" and "SoundOn"
 * preference strings. Start rewrites both as exactly "True" or "False", and Update enables the
 * attached audio from MusicOn and latches an Escape press. On each pass, OnGUI draws one of three
 * views: a quit prompt, a settings panel or the main menu. The settings buttons write and save the
 * preferences, while the quit prompt pauses time and overwrites SoundOn until the prompt closes.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour {

	/// <summary>
	/// Set by the middle main-menu button and cleared by the close button; while true, OnGUI draws
	/// the settings panel instead of the main menu.
	/// </summary>
	public bool isSettingClick = false;
	public Texture musicOnText;
	public Texture musicOffText;
	public Texture texSoundOn;
	public Texture texSoundOff;
	public Texture MainBackgroung;
	public Texture ManuBackgroung;
	public Texture texQuit;
	public Texture close;
	public Texture MainBackGround;
	public Texture BackGround;
	public Texture no;
	public Texture yes;
	public Texture title;
	public Texture evil;
	public Texture settingBackgroung;
	public Texture closebuttondialog;
	public GUISkin mySkin;
	/// <summary>
	/// SW and SH are captured once in the constructor, but OnGUI reads Screen directly and does not
	/// use them.
	/// </summary>
	private float SW;
	private float SH;
    private bool soundSetting;
	[System.NonSerialized]
	public static bool isQuit = false;
	private bool istexTryMe = true;
	private GameObject switchM = null;
	/// <summary>
	/// Set by Update on Escape and cleared only by the "no" button; while true, OnGUI draws only
	/// the quit prompt.
	/// </summary>
	public bool isEscapeClickd = false;
	public AudioClip buttonClick;
	/// <summary>
	/// When false, the settings panel draws no close button, so the panel cannot be left from its
	/// own buttons.
	/// </summary>
	public bool closeDialog = true;
    public float Speed;
    public float turnSpeed;
    public float Ttime;
	/// <summary>
	/// A square in the bottom-left corner with a side of 25.6% of the screen height; for a height
	/// of 1080 the side is 276.48 and the top is 803.52.
	/// </summary>
	private Rect rectTryMe;
	
	public Menu(){
		SW = Screen.width;
		SH = Screen.height;
	  rectTryMe = new Rect(0,Screen.height - Screen.height*0.256f, Screen.height*0.256f, Screen.height*0.256f);
	}

    public virtual void Start()
    {
        Time.timeScale = 1;
        Speed = 4;
        turnSpeed = 4;
        Ttime = 10;
        isEscapeClickd = false;
        // Any stored value other than exactly "False", including a missing key, is rewritten as
        // "True", so the later checks see only these two values.
        if(PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }
		
        if(PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
        LoadMyResources();
    }
	public virtual void Update()
	{
        // Starts at 10 from Start and falls by the frame time each frame; nothing clamps it at
        // zero.
        Ttime -= Time.deltaTime;
        if (Input.GetKeyDown(KeyCode.Escape))
            isEscapeClickd = true;
        // Two separate checks; since Start leaves only "True" or "False", exactly one of them
        // applies each frame, so menu toggles take effect on the next Update.
        if (PlayerPrefs.GetString("MusicOn") == "True")
            audio.enabled = true;
        if (PlayerPrefs.GetString("MusicOn") == "False")
            audio.enabled = false;
	}
	

    public virtual void OnGUI()
    {
        // The customStyles indices 0 to 4 used below must exist in mySkin.
        GUI.skin = mySkin;
        if (isEscapeClickd)
        {
            // While the quit prompt shows, SoundOn is set to "False" on every GUI pass without
            // saving; soundSetting keeps whether it was on, for the branch below to put back once
            // the prompt closes.
            soundSetting |= PlayerPrefs.GetString("SoundOn") == "True";
            PlayerPrefs.SetString("SoundOn", "False");
            // Freezes time-scaled updates while the prompt shows; the non-prompt branch sets the
            // scale back to 1 on every pass.
            Time.timeScale = 0;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.width), MainBackGround);
            GUI.DrawTexture(new Rect(Screen.width* 0.1f, Screen.height * 0.1f, Screen.width* 0.8f, Screen.height* 0.7f), BackGround);
            if (GUI.Button(new Rect(Screen.width * 0.18f, Screen.height * 0.62f, Screen.width * 0.22f, Screen.height * 0.12f), yes, mySkin.customStyles[4]))
            {
                // Puts SoundOn back before quitting, so the stored value is not left at the
                // prompt's temporary "False".
                if (soundSetting) PlayerPrefs.SetString("SoundOn", "True");
                Application.Quit();
            }
            if (GUI.Button(new Rect(Screen.width* 0.63f, Screen.height* 0.62f, Screen.width* 0.22f, Screen.height* 0.12f), no, mySkin.customStyles[4]))
            {
                // Clearing the flag lets the block below run in this same pass, which restores
                // SoundOn and the time scale.
                Application.LoadLevel(Application.loadedLevel);
                isEscapeClickd = false;
            }
        }

        if (!isEscapeClickd)
        {
            // Runs on every pass without the prompt and does nothing more once soundSetting is
            // false.
            if (soundSetting) PlayerPrefs.SetString("SoundOn", "True");
            soundSetting = false;
            Time.timeScale = 1;
            if (isSettingClick)
            {

                GUI.DrawTexture(new Rect(Screen.width * 0.25f, Screen.height * 0.33f, Screen.width * 0.5f, Screen.height * 0.55f), settingBackgroung);
                // Only one toggle button is drawn per pass; a click flips and saves the value, and
                // the next pass draws the other texture.
                if (PlayerPrefs.GetString("MusicOn") == "True")
                {
                    if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.45f, Screen.width * 0.09f, Screen.height * 0.13f), musicOnText, mySkin.customStyles[0]))
                    {
                        PlayerPrefs.SetString("MusicOn", "False");
                        PlayerPrefs.Save();
                    }
                }
                else if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.45f, Screen.width * 0.1f, Screen.height * 0.13f), musicOffText, mySkin.customStyles[0]))
                {
                    PlayerPrefs.SetString("MusicOn", "True");
                    PlayerPrefs.Save();
                }
                if (PlayerPrefs.GetString("SoundOn") == "True")
                {
                    if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.62f, Screen.width * 0.09f, Screen.height * 0.13f), texSoundOn, mySkin.customStyles[0]))
                    {
                        PlayerPrefs.SetString("SoundOn", "False");
                        PlayerPrefs.Save();
                    }
                }
                else if (GUI.Button(new Rect(Screen.width * 0.28f, Screen.height * 0.62f, Screen.width* 0.09f, Screen.height* 0.13f), texSoundOff, mySkin.customStyles[0]))
                {
                    PlayerPrefs.SetString("SoundOn", "True");
                    PlayerPrefs.Save();
                }


                if (closeDialog)
                {
                    if (GUI.Button(new Rect(Screen.width* 0.68f, Screen.height* 0.35f, Screen.width* 0.1f, Screen.height* 0.1f), close, mySkin.customStyles[0]))
                    {
                        isSettingClick = false;
                    }
                }
            }
            else
            {

                // Title in the upper area and a bar in the bottom 30%, holding three text-less
                // buttons 0.3 of the width wide, at x = 0, 0.331 and 0.661, styled by customStyles
                // 2, 1 and 3.
                GUI.DrawTexture(new Rect(Screen.width * 0.27f, Screen.height * 0, Screen.width * 0.5f, Screen.height * 0.67f), title);
                GUI.DrawTexture(new Rect(Screen.width * 0, Screen.height * 0.7f, Screen.width * 1.0f, Screen.height * 0.3f), ManuBackgroung);
                if (GUI.Button(new Rect(Screen.width * 0.661f, Screen.height * 0.71f, Screen.width * 0.3f, Screen.height * 0.2f), string.Empty, mySkin.customStyles[3]))
                {
                    // Starts the Load coroutine by name to show the activity indicator, then loads
                    // the "LevelS" scene.
                    StartCoroutine("Load");
                    Application.LoadLevel("LevelS");
                }
                // GUI.Button is evaluated first, so the button is still drawn in the Windows
                // editor, but a click there is ignored.
                if(GUI.Button(new Rect(Screen.width * 0, Screen.height * 0.71f, Screen.width * 0.3f, Screen.height * 0.2f), string.Empty, mySkin.customStyles[2])
 && Application.platform != RuntimePlatform.WindowsEditor
)
                {
                    Application.OpenURL("https://play.google.com/store/apps/developer?id=ZalvoTia&hl=en");
                }
                if (GUI.Button(new Rect(Screen.width * 0.331f, Screen.height * 0.71f, Screen.width * 0.3f, Screen.height * 0.2f), string.Empty, mySkin.customStyles[1]))
                {
                    isSettingClick = true;
                }
            }
        }
    }
    /// <summary>
    /// Overwrites the two fields from Resources assets named "texQuit" and "close"; a missing asset
    /// leaves the field null.
    /// </summary>
    public virtual void LoadMyResources () {
        texQuit = (Texture)Resources.Load("texQuit", typeof(Texture));
        closebuttondialog = (Texture)Resources.Load("close", typeof(Texture));
    }
    /// <summary>
    /// Sets the large indicator style before starting the indicator; the zero-second wait resumes
    /// once and then ends the coroutine.
    /// </summary>
    public virtual IEnumerator Load () {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds (0);
    }

    public virtual void Main () {

    }

    
}
