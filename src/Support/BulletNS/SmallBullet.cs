/*
 * Fast bullet with a trail that moves PerForward along its own x axis on each physics step. A step
 * counter that rises by Scale each step decides when to report arrival at Target. OnInit sets the
 * counter from a distance measured between scaled positions. On a hit the explosion prefab appears
 * at TargetPos, and the object is removed after ExplodeMotionLenght (0 by default).
 */
using Character.EnemyNS;
using UnityEngine;
using Utility;

namespace Support.BulletNS
{
        public class SmallBullet : BulletBase
        {
        [SerializeField] private float ExplodeMotionLenght = 0f;
                const int Scale = 10000;


                float MaxDistance;

                float Step;

                [SerializeField] TrailRenderer mTrail;

                float PerForward;

                protected override void AfterDamageEnemy(){

                Instantiate(Resources.Load<GameObject>(Utility.HelperPath.Support.Explosive.Explode), TargetPos, transform.rotation, this.transform);

                Destroy(this.gameObject, ExplodeMotionLenght);

                }

                protected override void OnInit()
                {
                        // The local x advance per step is 2 minus one converted horizontal unit.
                        PerForward = 2 - ValueConverter.GetHorizontalValue(1f);

                        Vector2 CurrentPos = transform.position;

                        // Positions are scaled by 10000 before measuring, so the distance is in
                        // ten-thousandths of a unit and then multiplied by a converted 0.9.
                        MaxDistance = Vector2.Distance(CurrentPos * Scale, TargetPos * Scale) * ValueConverter.GetVerticalValue(0.9f);

                        // The counter starts at the fractional part of MaxDistance.
                        Step = MaxDistance - Mathf.Floor(MaxDistance);

                        AllowMove = true;

                        mTrail.startWidth = 0;
                        mTrail.endWidth = 0.1f;
                }

                protected void FixedUpdate()
                {
                        if (!AllowMove)
                                return;

                        // Arrival comes after MaxDistance/10000 steps, rounded up. Example:
                        // MaxDistance 25000.3 starts Step at 0.3, which reaches 10000.3, 20000.3,
                        // then 30000.3, so the bullet arrives on the third step.
                        Step += Scale;

                        // Translate with no Space argument works in local space, so the bullet
                        // advances along the way it faces.
                        transform.Translate(PerForward, 0, 0);



                        if(Step >= MaxDistance)
                        {
                                // AllowMove is cleared before the report so that OnReachTarget
                                // fires only once.
                                AllowMove = false;
                                OnReachTarget(Target);
                        }


                }


        }
}
