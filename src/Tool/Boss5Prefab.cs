/*
 * Layout values for the Boss5 enemy with a single-barrel gun attack. AddAttackBehaviour places a
 * flash, creates one fire point, loads the long-range bullet and one sound, then adds
 * EnemyGunAttack and initialises it with these. Movement stays the base walk.
 */
using UnityEngine;
using Character.EnemyNS.EnemyMovementNS;
using Character.EnemyNS.EnemyEffectNS;
using Utility;
using Character.EnemyNS.EnemyAttackNS;
using Support;

namespace Tool {

    class Boss5Prefab : EnemyFactoryBase {

        string Name = HelperEnemy.Instance.Boss5;

        protected override void AddAttackBehaviour(ref GameObject tempEnemy) {
            //Flash
            HelperPrefab.MuzzleFlash(tempEnemy, new Vector3(-221.6f, 467.0f, 0.0f), 1.0f);
            //Tip
            GameObject bullet = Resources.Load<GameObject>(HelperPath.Support.Bullet.Enemy.LongRangeBulet);
            // A single fire point, at the same world coordinate as the first of Boss4's seven.
            Transform[] tipTarget = {
                                                HelperPrefab.GetTipTransform(tempEnemy,new Vector3(-330.1f,  263.1f,  0.0f))
                    };
            //Sound
            AudioClip[] fireSounds = {
				Resources.Load<AudioClip>("Sound/RPG")
			};

            tempEnemy.AddComponent<EnemyGunAttack>();

            // Init is reached through IEnemyAttacRepeat on the EnemyGunAttack added just before,
            // with the value 1 as the last argument.
            tempEnemy.GetComponent<Character.EnemyNS.Interface.IEnemyAttacRepeat>().Init(bullet, tipTarget, fireSounds, 1);
        }

        public override string EnemyName {
            get { return Name; }
        }

        public override string PrefabName {
            get { return Name; }
        }

        public override Vector2 TargetPos {
            // Converted to Vector2 on return, giving (-18, 479).
            get { return new Vector3(-18, 479, 0.0f); }
        }

        public override Vector2 HealthBarPos {
            get { return new Vector2(75f, 596f); }
        }

        public override Vector2 HealthBarSize {
            get { return new Vector2(500, 30); }
        }

        public override Vector2 ColliderOffset {
            get { return new Vector2(50.749f, 273.8894f); }
        }

        public override Vector2 ColliderSize {
            get { return new Vector2(400.0569f, 572f); }
        }

        public override Vector2 ShieldPos {
            get { return new Vector2(77, -41); }
        }

        public override Vector2 ShieldScale {
            get { return new Vector2(2.6f, 2.6f); }
        }

        public override Vector2 FreezePos {
            get { return new Vector2(102, -10); }
        }

        public override Vector2 FreezeSize {
            get { return new Vector2(3f, 3f); }
        }

        public override Vector2 FirePos1 {
            get { return new Vector2(126, 380f); }
        }

        public override Vector2 FirePos2 {
            get { return new Vector2(133, 186); }
        }

        public override Vector2 FireSize {
            get { return new Vector2(2, 1); }
        }
    }
}
