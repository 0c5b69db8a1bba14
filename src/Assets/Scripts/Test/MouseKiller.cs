/*
 * A debug tool that damages whatever sits under the mouse on a left click. The click first plays
 * an optional sound. With B held, it then sends an explosion to an enemy under the cursor;
 * otherwise damageEnemy decides between shooting an enemy and attacking a gate. Targets are found
 * by a small 2D circle overlap at the cursor's world position, filtered to one named layer.
 */
using Character.EnemyNS.Interface;
using InPlay.GateNS;
using UnityEngine;
using Utility;
namespace Assets.Scripts.Test
{
    class MouseKiller : MonoBehaviour
    {
        [SerializeField] float damage;
        [SerializeField] bool damageEnemy;
        [SerializeField] AudioClip clip;
        private void Update()
        {
            if (Input.GetMouseButtonDown(0))
            {
                PlayClip();
                if (Input.GetKey(KeyCode.B))
                {
                    Bomb();
                }
                else
                {
                    Kill();
                }
            }
        }
        void PlayClip()
        {
            // A missing clip only skips the sound; the damage is still applied.
            if(clip == null)
                return;

            Sound.SoundFactory.SFXAudioFactory.PlayWithAutoDestroy(clip,null);
        }

        void Kill()
        {
            if(damageEnemy)
            {
                KillEnemy();
                
            }
            else
            {
                KillGate();
            }
        }

        void KillGate()
        {

            Debug.Log("Kill Gate");

            Collider2D gate = GetGateCollider();

            if (gate != null)
            {
                gate.GetComponent<IGateAttackedListener>().OnAttacked(damage);
            }
        }

        Collider2D GetGateCollider()
        {
            Debug.Log("Kill Enemy");
            Vector3 point = Input.mousePosition.ScreenToWorldPoint();
            var gate = GetTargetCollider(point, HelperLayer.Gate);
            if (gate != null)
            {
                return gate;
            }
            return null;
        }

        void KillEnemy()
        {

            Collider2D target = damageEnemy ? GetEnemyCollider() : GetGateCollider();

            if (target != null)
            {
                // The hit object must carry an IEnemyGetShotListener_External component, because
                // GetComponent returns null otherwise and the call throws.
                target.GetComponent<IEnemyGetShotListener_External>().OnGetShot(damage);
            }
        }

        void Bomb()
        {
            Collider2D enemy = GetEnemyCollider();
            if (enemy != null)
            {
                enemy.GetComponent<IGetExplosionListerner_Extenernal>().OnGetExplosion(damage);
            }
        }

        Collider2D GetEnemyCollider()
        {
            Vector3 point = Input.mousePosition.ScreenToWorldPoint();
            var enemy = GetTargetCollider(point, HelperLayer.Enemy);
            if (enemy != null)
            {
                return enemy;
            }
            return null;
        }



        protected Collider2D GetTargetCollider( Vector3 center,  string layerName)
        {
            // NameToLayer gives -1 for an unknown name, and 1 << -1 shifts by 31, so the mask
            // would then select only layer 31.
            int layerMask = 1 << LayerMask.NameToLayer(layerName);
            // The search uses a radius of 0.1 around the point. When several colliders overlap,
            // the first entry of the returned array is the one used.
            Collider2D[] colliders = Physics2D.OverlapCircleAll(center, 0.1f, layerMask, float.PositiveInfinity, float.PositiveInfinity);
            if (colliders.Length > 0)
            {
                return colliders[0];
            }
            return null;
        }
    }
}
