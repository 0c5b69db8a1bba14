/*
 * Applies test effects to every collider on the enemy layer within radius 100 of the world origin:
 * Left Shift burns them and Right Shift freezes them. Each collider found must carry the matching
 * listener component.
 */
using Character.EnemyNS.Interface;
using UnityEngine;
using Utility;

namespace Test.Explsoive
{
    public class ExplosiveDamageTest : MonoBehaviour
    {
        bool IsHitKeyMolotov { get { return Input.GetKeyDown(KeyCode.LeftShift); } }
        bool IsHitKeyFreeze { get { return Input.GetKeyDown(KeyCode.RightShift); } }



        private void Update()
        {
            // Left Shift is checked first, so pressing both keys in one frame only burns.
            if (IsHitKeyMolotov)
            {
                MoltovDamage();
            }
            else if (IsHitKeyFreeze)
            {
                FreezeDamage();
            }
        }
        void MoltovDamage()
        {
            Collider2D[] cls = Finder.GetObjectInCircleArea(new Vector2(0, 0), 100, HelperLayer.Enemy);
            if (cls.Length > 0)
            {
                for (int i = 0; i < cls.Length; i++)
                {
                    // In ExplosiveDamageReceiveTest's implementation these arguments are duration
                    // 5, rate 1 and damage 10.
                    cls[i].GetComponent<IBurningListener_External>().OnBurned(5, 1, 10);
                }
            }
        }

        void FreezeDamage()
        {
            Collider2D[] cls = Finder.GetObjectInCircleArea(new Vector2(0, 0), 100, HelperLayer.Enemy);
            if (cls.Length > 0)
            {
                for (int i = 0; i < cls.Length; i++)
                {
                    cls[i].GetComponent<IFreezingListener_External>().OnFrozen(10);
                }
            }   
        }
    }
}
