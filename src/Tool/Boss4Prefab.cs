/*
 * Layout values for the Boss4 enemy, together with a gun attack. AddAttackBehaviour places a
 * muzzle flash, builds seven fire points as children of the boss, loads a long-range bullet and
 * one fire sound, and then adds EnemyGunAttack and initialises it with these. The base walk
 * movement is kept.
 */
using UnityEngine;
using Character.EnemyNS.EnemyMovementNS;
using Character.EnemyNS.EnemyEffectNS;
using Utility;
using Character.EnemyNS.EnemyAttackNS;
using Support;

namespace Tool {

    class Boss4Prefab : EnemyFactoryBase {

        string Name = HelperEnemy.Instance.Boss4;

        protected override void AddAttackBehaviour(ref GameObject tempEnemy) {
            //Muzzle Flash
            HelperPrefab.MuzzleFlash(tempEnemy, new Vector3(-333.6f, 235.2f, 0), 1f);
            //Tip
            GameObject bullet = Resources.Load<GameObject>(HelperPath.Support.Bullet.Enemy.LongRangeBulet);
            // Seven fire points, each a child of the boss at a fixed world position, handed to
            // Init in this array order.
            Transform[] tipTarget = {
                                                HelperPrefab.GetTipTransform(tempEnemy,new Vector3(-330.1f,  263.1f,  0.0f)),
                                                HelperPrefab.GetTipTransform(tempEnemy,new Vector3(-335.7f,  243.3f,  0.0f)),
                                                HelperPrefab.GetTipTransform(tempEnemy,new Vector3(-336.7f,  223f,  0.0f)),
                                                HelperPrefab.GetTipTransform(tempEnemy,new Vector3(-340f,  203.8f,  0.0f)),
                                                HelperPrefab.GetTipTransform(tempEnemy,new Vector3(-333.6f,  213.4f,  0.0f)),
                                                HelperPrefab.GetTipTransform(tempEnemy,new Vector3(-332.9f,  231.9f,  0.0f)),
                                                HelperPrefab.GetTipTransform(tempEnemy,new Vector3(-329.3f,  251.2f,  0.0f))
                    };
            //Sound
            AudioClip[] fireSounds = {
				Resources.Load<AudioClip>("Sound/serbu")
			};

            // Added before the Init call so that GetComponent can find it through
            // IEnemyAttacRepeat.
            tempEnemy.AddComponent<EnemyGunAttack>();

            // Passes the bullet prefab, the seven tips, the one clip and the value 15.
            tempEnemy.GetComponent<Character.EnemyNS.Interface.IEnemyAttacRepeat>().Init(bullet, tipTarget, fireSounds, 15);
        }

        public override string EnemyName {
            get { return Name; }
        }

        public override string PrefabName {
            get { return Name; }
        }

        public override Vector2 TargetPos {
            // Converted to Vector2 on return, so z is dropped, giving (31, 542).
            get { return new Vector3(31, 542, 0.0f); }
        }

        public override Vector2 HealthBarPos {
            get { return new Vector2(83f, 659f); }
        }

        public override Vector2 HealthBarSize {
            get { return new Vector2(600, 36); }
        }

        public override Vector2 ColliderOffset {
            get { return new Vector2(149.344f, 275.6633f); }
        }

        public override Vector2 ColliderSize {
            get { return new Vector2(505.2703f, 660.0453f); }
        }

        public override Vector2 ShieldPos {
            get { return new Vector2(140, -109); }
        }

        public override Vector2 ShieldScale {
            get { return new Vector2(3, 3); }
        }

        public override Vector2 FreezePos {
            get { return new Vector2(147, -62); }
        }

        public override Vector2 FreezeSize {
            get { return new Vector2(4f, 4f); }
        }

        public override Vector2 FirePos1 {
            get { return new Vector2(208, 511f); }
        }

        public override Vector2 FirePos2 {
            get { return new Vector2(320, 337); }
        }

        public override Vector2 FireSize {
            get { return new Vector2(2, 1); }
        }
    }
}
