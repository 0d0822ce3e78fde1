using UnityEngine;

/// <summary>
/// Holds duplication settings only; ExecuteInEditMode lets it run while editing too.
/// </summary>
[ExecuteInEditMode()]
public class TerrainRand : MonoBehaviour {
	//this will be the prefab that is duplicated
	public GameObject prefab;
    public int count = 1000; //how many should be made
    public float randomRotationX = 0;//how much should it be rotated along the X axis
    public float randomRotationY = 0;//how much should it be rotated along the Y axis
    public float randomRotationZ = 0;//how much should it be rotated along the Z axis
}
