/*
 * Declares an empty ScriptableObject subclass with no fields or methods of its own.
 */
using UnityEngine;
using Character.EnemyNS.EnemyMovementNS;
using Character.EnemyNS.EnemyAttackNS;

namespace Tool
{
    public class ZombiePrefabFactory : ScriptableObject
    { }

}
