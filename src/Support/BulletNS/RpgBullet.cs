/*
 * Rocket that first loops along a curve from RotateManager and then flies straight at its target.
 * State 1 is the loop; the RotateManager OnFullCircle callback switches to state 2, the straight
 * flight. On arrival, a player rocket reports each enemy collider within Range, or its own
 * position if there are none. An enemy rocket reports its position once and uses the gate
 * strategy. isReachTarget then stops FixedUpdate for good, and AfterDamageEnemy hides the sprite,
 * stops the smoke and removes the object after 0.8 seconds.
 */
using System;
using Character.EnemyNS;
using Sound.SoundFactory;
using UnityEngine;
using Utility;

namespace Support.BulletNS{
        public class RpgBullet : BulletBase{

        [SerializeField] float Radius = 1f;

        [SerializeField] bool isEnemyBullet;

        [SerializeField] float ExplodeScale = 3f;
        

        [SerializeField] private AudioClip bulletExplosionClip;

        [SerializeField] GameObject Smoke;

        int State;

        [SerializeField] float Range = 3f;

        bool rotateToLeft;

        Vector3 RotateTarget;

        Vector3 PrimaryTarget;

        SupportRPG.RotateManager mRotateManager;

        Collider2D[] Enemies;

        string Layer = "Enemy";

        bool isReachTarget = false;
        

        protected override void OnInit()
        {
                AllowMove = true;
                PrimaryTarget = Target;

                // True when the target has the larger x. It sets the sign of the loop in
                // RotateManager and decides whether the sprite is flipped by 180 degrees.
                rotateToLeft = PrimaryTarget.x > transform.position.x;

                RotateTarget = new Vector3((PrimaryTarget.x + transform.position.x) / 2, 
                        (PrimaryTarget.y + transform.position.y) / 2, 
                                PrimaryTarget.z);

                InitState(); 
        }

        private void InitState(){

                if (Vector3.Distance(transform.position, PrimaryTarget) <= 6)
                {
                        State = 2;
                }

                State = 1;

                // The point handed over is half a Radius to the right of the rocket, and
                // RotateManager shifts it again to form its Origin. Example: a rocket at (0,0)
                // with Radius 1 passes (0.5,0).
                Vector2 RotatePos = new Vector2(transform.position.x + Radius /2, transform.position.y);
                mRotateManager = new SupportRPG.RotateManager(RotatePos,Speed,Radius,OnFullCircle,rotateToLeft);
        }

        protected void FixedUpdate(){


                // After impact, later physics steps do nothing even while AllowMove is still true.
                if (isReachTarget||!AllowMove)
                        return;

                SetState();
        }

        private void RotateRocket(){
                Vector3 nextPoint = mRotateManager.GetRotate();
                Extension.RotateFu(transform, nextPoint);
                if (!rotateToLeft)
                {
                        // Subtracting 180 degrees turns the sprite around when the loop runs in
                        // the negative direction.
                        transform.eulerAngles = new Vector3(0, 0, transform.eulerAngles.z - 180);
                }

                transform.position = nextPoint;
        }

        private Vector3 Direction(Vector3 Destination){

                return Destination - transform.position;
        }

        void SetState(){
                if (State == 1)
                {
                        RotateRocket();
                }
                else
                {

                        // Inside FixedUpdate, Time.deltaTime returns the fixed step, so each move
                        // covers Speed times that step.
                        transform.Translate(Direction(PrimaryTarget).normalized * Speed * Time.deltaTime, Space.World);

                        transform.rotation = Helper.GetRotationToTarget(transform.position,PrimaryTarget);

                        if (!rotateToLeft)
                        {
                        // The same 180-degree turn as in the loop keeps the facing consistent
                        // after the switch to straight flight.
                        transform.eulerAngles = new Vector3(0, 0, transform.eulerAngles.z + 180);
                        }

                        // Both points are scaled by 100 and compared with 100, so arrival means
                        // less than 1 unit apart. Example: 0.8 units apart becomes 80, which is
                        // under 100.
                        if (MathHelper.Distance(transform.position * 100f,
                                                        Target * 100f) < 100f)
                        {
                                // Snapping to PrimaryTarget puts the blast search and the
                                // explosion exactly on the target.
                                transform.position = PrimaryTarget;
                                // Collects colliders on the Enemy layer within Range (3 by
                                // default) of the impact.
                                Enemies = Finder.GetObjectInCircleArea(transform.position, Range, Layer);

                                if(!isEnemyBullet)
                                {
                                        // Player rocket: each enemy in the blast gets its own
                                        // OnReachTarget call.
                                        OnGetTargets(Enemies);
                                        isReachTarget = true;
                                        Explode();
                                }
                                else
                                {
                                        // Enemy rocket: a single report at the impact point, so
                                        // the collected colliders are not used.
                                        OnReachTarget(transform.position);
                                        Explode();
                                        isReachTarget = true;

                                }



                        }
                }

        }

        public void OnGetTargets(Collider2D[] targetColliders){

                // With an empty array, the impact point is reported once so that the hit still
                // resolves.
                if (targetColliders.Length > 0)
                {
                for (int i = 0; i < targetColliders.Length; i++)
                {
                        OnReachTarget(targetColliders[i].transform.position);

                }
                }
                else
                        OnReachTarget(transform.position);
        }

        void OnFullCircle(){
                State = 2;
        }

        protected override StrategyBulletBase GetStrategy(Vector3 center)
        {

                // Enemy rockets hit a gate searched around center; player rockets fall back on the
                // base strategy.
                if (isEnemyBullet)
                {
                return new StrategyBulletGate(center, TargetPos, AfterDamageEnemy, GetRadius());
                }
                else
                {
        return base.GetStrategy(center);

                }
        }

        protected override void AfterDamageEnemy()
        {
                GetComponent<SpriteRenderer>().enabled = false;

                Smoke.GetComponent<ParticleSystem>().Stop();

                // The 0.8-second delay lets the explosion, which is a child, play before the
                // object is removed.
                Destroy(gameObject,0.8f);
        }

        protected void Explode()
        {
                if(bulletExplosionClip != null) {
                        SFXAudioFactory.PlayWithAutoDestroy(bulletExplosionClip);
                }
                GameObject explosion = Instantiate(Resources.Load<GameObject>(Utility.HelperPath.Support.Explosive.GrenadeVFX), transform.position, transform.rotation, this.transform);
                // Scales the effect to ExplodeScale (3 by default) times the prefab's own scale.
                explosion.transform.localScale *= ExplodeScale;
        }

}

}
