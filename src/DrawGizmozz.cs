/*
 * Marks this object's position with a yellow, unit-radius editor gizmo sphere.
 */
using UnityEngine;

public class DrawGizmozz : MonoBehaviour {

    void OnDrawGizmos() {
        Gizmos.color = Color.yellow;
        Gizmos.DrawSphere(transform.position, 1);
    }
}
