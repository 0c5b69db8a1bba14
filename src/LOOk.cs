/*
 * Each frame turns this object so its local x-axis points at the target in the XY plane; target
 * must be assigned.
 */
using UnityEngine;
public class LOOk : MonoBehaviour
{
    public Transform target;

    void Start()
    {

    }
    void Update()
    {
        FaceToDirection();
    }
    void FaceToDirection()
    {
        var direction = new Vector2(target.position.x - transform.position.x, target.position.y - transform.position.y);
        transform.right = direction;
    }
}
