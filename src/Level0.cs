using UnityEngine;

public class Level0 : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI() {
        if (GUI.Button(new Rect(100, 100, 100, 100), "Start")) {
            // Loads the scene named "1", so it must be listed in the build settings.
            Application.LoadLevel("1");
        }
    }
}
