/*
 * Resolution-independent main menu. The Rect fields set in the inspector are in an 800 by 1280
 * design space, and OnGUI scales the GUI matrix to the real screen before it draws the background,
 * the title and a play button that loads scene "1". Start writes default preferences.
 */
using UnityEngine;

public class manu1 : MonoBehaviour
{


    public AudioClip button_Click;
    public GUISkin mySkin;


    public Rect backgroundR;
    public Texture2D backgroundTexture;

    public Rect titleR;
    public Texture2D titleTexture;

    public GUIStyle playStyle;
    public Rect playR;

    public GUIStyle soundStyle;
    public Rect soundR;


    public GUIStyle musicStyle;
    public Rect musicR;

    public GUIStyle moreGamesStyle;
    public Rect moreGamesR;



    public GUIStyle helpStyle;
    public Rect helpR;


    private float native_width = 800;
    private float native_height = 1280;
    public manu1()
    {
    }

    void Awake()
    {
    }


    void Start()
    {

        // If MusicOff is "True" it becomes "False", and otherwise MusicOn is set to "True". Any
        // SoundOff value other than "False", including a missing key, is saved as "True".
        if (PlayerPrefs.GetString("MusicOff") == "True")
        {
            PlayerPrefs.SetString("MusicOff", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }


        if (PlayerPrefs.GetString("SoundOff") == "False")
        {
            PlayerPrefs.SetString("SoundOff", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOff", "True");
            PlayerPrefs.Save();
        }
    }

    void Update()
    {
    }



    void OnGUI()
    {
        // Scale from design size to the screen. For example, a 1600 by 2560 screen gives
        // scaleX = 2 and scaleY = 2, so every Rect is drawn twice as large.
        float scaleX = Screen.width / native_width;
        float scaleY = Screen.height / native_height;

        // Everything drawn after this is scaled. X and Y scale separately, so a screen with a
        // different aspect ratio stretches the layout.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scaleX, scaleY, 1));



        GUI.DrawTexture(backgroundR, backgroundTexture);

        GUI.DrawTexture(titleR, titleTexture);


        if (GUI.Button(playR, "", playStyle))
        {
            Application.LoadLevel("1");
        }




    }



}
