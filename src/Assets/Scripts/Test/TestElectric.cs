/*
 * Spawns a prefab loaded from Resources at a fixed point, repeating every 30 seconds for as long
 * as the DropBombs coroutine runs.
 */
using Support.ItemNS.Enum;
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.Test
{
    class TestElectric : MonoBehaviour
    {
        ItemName itemName = ItemName.Electric;

        IEnumerator DropBombs()
        {
            while (true)
            {
                int x = Random.Range(3, 6);

                SetBomb(new Vector3(5f, -1f, 0));

                yield return new WaitForSeconds(30f);
            }
        }
        void SetBomb(Vector3 Pos)
        {
            var go = Resources.Load<GameObject>("Support/Explosive/Accu");
            // The instance is parented to child 0, so this object needs at least one child.
            Instantiate(go, Pos, Quaternion.identity, transform.GetChild(0).transform);
        }
    }
}
