/*
 * Unlike the enemy listener with the same name, this one receives a Vector3 center.
 */
using UnityEngine;

namespace Support.ExplosiveNS.ExplosiveAttackNS.Interface 
{
    public interface IReachTargetListener 
    {
        void OnReachTarget(Vector3 center);
    }
}
