/*
 * Drops a bomb prefab loaded from Resources at (5, -1, 0) every 30 seconds. Each bomb is parented
 * under this object's first child, which must exist.
 */
using System.Collections;
using UnityEngine;


public class ExplosiveTest : MonoBehaviour
{
    IEnumerator DropBombs()
    {
        while (true)
        {
            int x = UnityEngine.Random.Range(3, 6);
            SetBomb(new Vector3(5, -1, 0));
            yield return new WaitForSeconds(30);
        }
    }

    void SetBomb(Vector3 Pos)
    {
        GameObject Go = Resources.Load<GameObject>("Support/Explosive/Accu");
        Instantiate(Go, Pos, Quaternion.identity, transform.GetChild(0).transform);
    }
}
