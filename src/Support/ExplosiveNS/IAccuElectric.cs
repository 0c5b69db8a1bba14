/*
 * Activates with a target Transform and IAccu stats, deactivates, and exposes an ID.
 */
using UnityEngine;

namespace Support.ExplosiveNS 
{
    public interface IAccuElectric
    {
        void Activated(Transform Target, IAccu iAccu);

        void Deactivated();

        int ID { get; }
    }
}
