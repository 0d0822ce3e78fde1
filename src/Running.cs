using UnityEngine;

public class Running : MonoBehaviour {

    public static bool isRun;
    public static int stageState;

	// Use this for initialization
	void Start () {
        // Static fields outlive scene loads, so Start resets them each time.
        isRun = false;
        stageState = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
