using UnityEngine;

public class MusicManager : MonoBehaviour {

    public AudioClip sound;

	// Use this for initialization
	void Awake () {
        // An object named GameMusic with an audio source must exist, or this throws.
        GameObject audioObj = GameObject.Find("GameMusic");
        audioObj.audio.clip = sound;
	}
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
