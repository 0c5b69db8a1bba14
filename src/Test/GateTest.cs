/*
 * A gate that accepts attacks and ignores the damage.
 */
using InPlay.GateNS;
using UnityEngine;

namespace Test
{
    public class GateTest : MonoBehaviour, IGateAttackedListener
    {
        public void OnAttacked(float damage)
        {
        }
    }
}
