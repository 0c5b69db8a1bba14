/*
 * When a collider tagged Enemy enters this trigger, calls GoBack with magnitude on that object's
 * IBackwardListener. The object must have one, because the result is used without a null check.
 */
using Character.EnemyNS.Interface;
using UnityEngine;

namespace Zenvizo
{
    public class BackwardTest : MonoBehaviour
    {
        [SerializeField]
        private float magnitude = 4f;

        private void OnTriggerEnter2D(Collider2D collision)
        {
            if (collision.tag != "Enemy") { return; }
            collision.gameObject.GetComponent<IBackwardListener>().GoBack(magnitude);           
        }
    }
}
