// Stand-in for the engine's standard-assets player controller (not the controller): the scripts
// only switch it on and off, and the player's movement is not part of this project.
using UnityEngine;

public class FPSInputController : MonoBehaviour {
}
