/*
 * Initializes an explosive with a target position.
 */
using UnityEngine;

namespace Support.ExplosiveNS {
    public interface IExplosiveTarget
    {
        void Initialize(Vector3 target);
    }
}
