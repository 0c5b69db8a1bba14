/*
 * A walker that never stops or reports at its attack stop, and is relocated when the ninja
 * vanishes.
 */
using UnityEngine;
using Character.EnemyNS.Interface;
namespace Character.EnemyNS.EnemyMovementNS
{
    public class NinjaMovement : WalkMovement, IIntonjustuListener
    {
        /// <summary>
        /// Left empty, so reaching a stop neither raises OnReachTarget nor clears canMove.
        /// </summary>
        protected override void OnReachRange()
        {
        }

        Vector3 GetRandomPos()
        {
            Vector3 ramdomPos = RandomAttackPosition;
            return new Vector3(ramdomPos.x, InPlay.Manager.EnemyPositionManager.Instance.GetRandomPos().y,ramdomPos.z);
        }

        public void OnIntonjutsu(bool intonjutsu)
        {
            if (intonjutsu)
            {
                StopMoveAbility();
                transform.position = GetRandomPos();
            } 
        }
    }
}
