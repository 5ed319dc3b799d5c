/*
 * Draws the waypoint path in the scene view: a sphere on each child and a line from the previous
 * child. When loop is true, a line also joins the last child to the first.
 */
using UnityEngine;

public class Path : MonoBehaviour
{
    public bool loop = true;
    public Color color;

    void OnDrawGizmos()
    {
        Gizmos.color = color;
        for (int i = 0; i < transform.childCount; i++)
        {
            Vector3 prev;
            if (i != 0)
            {
                prev = transform.GetChild(i - 1).position;
            }
            else
            {
                // Without loop, child 0 is joined to itself, so no line is visible.
                prev = transform.GetChild(loop == true ? transform.childCount - 1 : 0).position;
            }

            Vector3 cur = transform.GetChild(i).position;

            Gizmos.DrawLine(prev, cur);
            Gizmos.DrawSphere(cur, 0.4f);
        }
    }
}
