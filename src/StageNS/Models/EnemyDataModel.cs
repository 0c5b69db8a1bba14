/*
 * Serializable enemy definition loaded from JSON, with its enum fields arriving as the
 * underscore-prefixed strings. Setup turns those strings into enums by case-insensitive substring
 * matching, also copies the support type into SupportTypeDetail, and returns the same instance so
 * the caller can store it directly.
 */
using UnityEngine;
using Character.EnemyNS.Enum;

namespace StageNS.Models
{
	[System.Serializable]
	public class EnemyDataModel
    {
        public int Id;
        public string Name;
        public float Hp;
        public float HpShield;
        public float Speed;
        public float Damage;
        public float RateAttack;
        public float[] RangesAttack;

        public int Resource;
        public float BonusProbability;

        public EnemyDivision Division;
        public AttackType AttackType;
        public MovementType MovementType;
        public EnemySupportType SupportType;

        public SupportTypeDetail SupportTypeDetail;

        public ExtendableModel Extendable;
        public string[] Spawned;

        //for Json
        public string _Division;
        public string _AttackType;
        public string _MovementType;
        public string _SupportType;

        private EnemyDivision GetDivison(string divison)
        {
            // Any text containing "land" gives Land; everything else, including an empty string,
            // gives Fly. A null string throws on ToLower.
            return divison.ToLower().Contains("land") ? EnemyDivision.Land : EnemyDivision.Fly;
        }

        private AttackType GetAttackType(string attackType)
        {
            return attackType.ToLower().Contains("oneshot") ? AttackType.OneShot : AttackType.Repeating;
        }

        private MovementType GetMovementType(string movement)
        {
            // The checks run in order, so text containing both "walking" and "running" gives
            // Walking; text with no match gives BackAndForth.
            if (movement.ToLower().Contains("walking"))
                return MovementType.Walking;
            if (movement.ToLower().Contains("running"))
                return MovementType.Running;
            if (movement.ToLower().Contains("flying"))
                return MovementType.Flying;
            return MovementType.BackAndForth;
        }

        private EnemySupportType GetSupportType(string supportType)
        {
            // Order matters here too: "hp_speed" gives HP, and text with no match gives None.
            if (supportType.ToLower().Contains("hp"))
                return EnemySupportType.HP;
            if (supportType.ToLower().Contains("speed"))
                return EnemySupportType.Speed;
            if (supportType.ToLower().Contains("money"))
                return EnemySupportType.Money;
            return EnemySupportType.None;
        }

        public EnemyDataModel Setup()
        {
            Division = GetDivison(_Division);
            AttackType = GetAttackType(_AttackType);
            MovementType = GetMovementType(_MovementType);
            SupportType = GetSupportType(_SupportType);

            // SupportTypeDetail must already exist, or this line throws.
            SupportTypeDetail.SupportType = GetSupportType(_SupportType);
            return this;
        }
	}
}
