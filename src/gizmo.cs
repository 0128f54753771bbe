/*
 * Draws a sphere of the chosen colour and radius at this object's position in the editor.
 */
using UnityEngine;

public class Gizmo : MonoBehaviour {

    public Color gizmoColor = Color.red;
    public float gizmoSize = 2.0f;

    void OnDrawGizmos()
    {
        Gizmos.color = gizmoColor;
        Gizmos.DrawSphere(transform.position, gizmoSize);
    }
}
