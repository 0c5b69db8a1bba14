/*
 * An empty component marked obsolete, holding no state or behaviour.
 */
using System;
using Character.EnemyNS.Interface;
using UnityEngine;
using Utility;
using General.Pool;
namespace Support.ExplosiveNS
{
    [Obsolete]
    public class AccuElectricManager : MonoBehaviour
    {
    }
}
