/*
 * Layout values for the Boss3 enemy, plus its own attack setup. AddAttackBehaviour replaces the
 * base melee attack with EnemyTrounceAttack, which fires the Stone bullet from a single fire
 * point; movement stays the base walk.
 */
using UnityEngine;
using Character.EnemyNS.EnemyMovementNS;
using Character.EnemyNS.EnemyEffectNS;
using Utility;
using Character.EnemyNS.EnemyAttackNS;
using General.Pool;
using Support;

namespace Tool {

    class Boss3Prefab : EnemyFactoryBase


    {
        string Name = HelperEnemy.Instance.Boss3;
        protected override void AddAttackBehaviour(ref GameObject temp)
        {
            // One fire point, created as a child of the boss at world (-369, 317, 0), so it moves
            // with the boss.
            Transform[] tipTarget = {
                HelperPrefab.GetTipTransform(temp,new Vector3(-369.0f,  317.0f,  0.0f))
            };

            // Resources.Load returns null when no asset exists at that path; the value is passed
            // on to Init as it is.
            GameObject bullet = Resources.Load<GameObject>(HelperPath.Support.Bullet.Enemy.Stone);
            temp.AddComponent<EnemyTrounceAttack>();
            // Init is reached through IEnemyAttacRepeat, so the component added above must
            // implement it, or GetComponent returns null. No fire sounds are given, and the last
            // value is 1.
            temp.GetComponent<Character.EnemyNS.Interface.IEnemyAttacRepeat>().Init(bullet, tipTarget, null, 1);
        }

        public override string EnemyName {
            get { return Name; }
        }

        public override string PrefabName {
            get { return Name; }
        }

        public override Vector2 TargetPos {
            // Converted to Vector2 on return, giving (23, 387).
            get { return new Vector3(23, 387, 0.0f); }
        }

        public override Vector2 HealthBarPos {
            get { return new Vector2(83f, 533f); }
        }

        public override Vector2 HealthBarSize {
            get { return new Vector2(450, 28); }
        }

        public override Vector2 ColliderOffset {
            get { return new Vector2(62.55386f, 211.1974f); }
        }

        public override Vector2 ColliderSize {
            get { return new Vector2(388.5734f, 454.4303f); }
        }

        public override Vector2 ShieldPos {
            get { return new Vector2(86, -40); }
        }

        public override Vector2 ShieldScale {
            get { return new Vector2(2.5f, 2.5f); }
        }

        public override Vector2 FreezePos {
            get { return new Vector2(107, -34); }
        }

        public override Vector2 FreezeSize {
            get { return new Vector2(3f, 3f); }
        }

        public override Vector2 FirePos1 {
            get { return new Vector2(115, 368f); }
        }

        public override Vector2 FirePos2 {
            get { return new Vector2(154, 197); }
        }

        public override Vector2 FireSize {
            get { return new Vector2(2, 1); }
        }

    }

}
