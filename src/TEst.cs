/*
 * In the editor, draws gizmo lines from point to point on a circle of the given radius around the
 * object, advancing the angle by a fixed step each time.
 */
using UnityEngine;

public class TEst : MonoBehaviour
{
    [SerializeField]
    public float radius;

    private void OnDrawGizmos()
    {
        float angle = 0.12566371f;
        float currAngle = 0f;
        Vector3 initPos = Vector3.zero;

        for (int i = 0; i < 51; i++)
        {
            Vector3 pos = new Vector3(radius * Mathf.Cos(currAngle), radius * Mathf.Sin(currAngle), 0);
            Gizmos.DrawLine(initPos, transform.position + pos);
            initPos = transform.position + pos;
            currAngle += angle;
        }
    }
}
