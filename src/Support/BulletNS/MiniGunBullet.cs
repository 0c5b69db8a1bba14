/*
 * Marked obsolete. It moves in a straight world-space line until its child tip comes within ff of
 * TargetPos, then hides the parent sprite and reports arrival at the tip. On a hit it spawns a
 * Resources explosion at the tip and removes itself after ExplodeMotionLenght.
 */
using Character.EnemyNS;
using UnityEngine;
namespace Support.BulletNS
{
    [System.Obsolete]
public class MiniGunBullet : BulletBase{

        [SerializeField] private float ExplodeMotionLenght = 0.08f;

        ABulletReachTargetStra iReachTarget;

        private Transform TipBullet;

        protected override void AfterDamageEnemy(){

                GetComponentInParent<SpriteRenderer>().enabled = false;

                AllowMove = false;


                Instantiate(Resources.Load<GameObject>(Utility.HelperPath.Support.Explosive.Explode), GetTipPos(), TipBullet.rotation, this.transform);
                
                Destroy(this.gameObject, ExplodeMotionLenght);
        }

        protected override void OnInit()
        {
                AllowMove = true;

                // GetComponentsInChildren lists the object's own transform first, so index 1 is
                // the first child. The prefab therefore needs at least one child.
                TipBullet = GetComponentsInChildren<Transform>()[1];


        }

        protected void FixedUpdate(){

                if (!AllowMove)
                        return;

                // Direction is recomputed from the tip on every step and normalized, so the step
                // length is Speed times the fixed step wherever the bullet is. World space keeps
                // the bullet's own rotation from skewing the path.
                transform.Translate(Direction.normalized * Speed * Time.fixedDeltaTime, Space.World);

                if (Distance <= ff)
                {
                        GetComponentInParent<SpriteRenderer>().enabled = false;
                        OnReachTarget(CurrentPos);
                }



        }

        private Vector2 GetTipPos()
        {
                return TipBullet.position;
        }

        protected float Distance{

                get{

                        // Both points are Vector2, so any difference in z is ignored.
                        return Vector2.Distance(CurrentPos, TargetPos);
                }
        }

        protected Vector2 Direction
        {
                get
                {
                        return TargetPos - CurrentPos;
                }
        }

        protected Vector2 CurrentPos{

                get{

                        return GetTipPos();
                }
        }

}

}
