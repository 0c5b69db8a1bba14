/*
 * Shotgun burst with no movement code of its own: OnInit only sets AllowMove. On a hit it spawns
 * one explosion at every transform in its hierarchy and removes the object after
 * ExplodeMotionLenght.
 */
using Character.EnemyNS;
using UnityEngine;
namespace Support.BulletNS{
        public class ShotgunBulletBackup : BulletBase
        {
        [SerializeField] private float ExplodeMotionLenght = 0.08f;
[SerializeField] float Limit = 0.5f;

        protected override void AfterDamageEnemy(){

                AllowMove = false;


                // The root's own transform is included, so a burst with three child pellets yields
                // four explosions.
                Transform[] Bullets = GetComponentsInChildren<Transform>();

                for (int i = 0; i < Bullets.Length; i++)
                {
                Instantiate(Resources.Load<GameObject>(Utility.HelperPath.Support.Explosive.Explode), 
                                                                Bullets[i].position, Bullets[i].rotation, this.transform);
                
                Destroy(this.gameObject, ExplodeMotionLenght);

                }


        }

        protected override void OnInit()
        {
                AllowMove = true;
        }

}
}
