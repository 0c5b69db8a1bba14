/*
 * Builds three world points under the mouse, stacked downward 0.5 units apart. For example, a
 * cursor at world y 2 gives y values of 2, 1.5 and 1.
 */
using UnityEngine;
public class GetPos : MonoBehaviour
{
    float rangeDirection = 0.5f;
    Vector3[] GetTarget()
    {
        Vector3[] pos = new Vector3[3];
        for (int i = 0; i < 3; i++)
        {
            Vector3 target = Input.mousePosition;
            target = Camera.main.ScreenToWorldPoint(new Vector3(target.x, target.y, target.z));
            target.y -= i * rangeDirection;
            pos[i] = target;
        }
        return pos;
    }
    void Start()
    {

    }
    void Update()
    {
        Vector3[] vs = GetTarget();
        for (int i = 0; i < 3; i++)
        {
        }
    }
}
