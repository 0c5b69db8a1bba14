/*
 * A test target that implements the external explosion, freezing and burning listener interfaces
 * and only logs each effect it receives, so explosive items can be tried without real enemies.
 */
using Character.EnemyNS.Interface;
using UnityEngine;
namespace Assets.Scripts.Test.Explsoive
{
    class ExplosiveDamageReceiveTest : MonoBehaviour, IGetExplosionListerner_Extenernal, IFreezingListener_External, IBurningListener_External
    {
        public void OnGetExplosion(float damage)
        {
            Debug.Log("Bom with damage "+damage);
        }

        public void OnBombed(float damage,float moveEffect)
        {
            // moveEffect is ignored, and the log line is the same one OnGetExplosion writes.
            Debug.Log("Bom with damage " + damage);
        }

        public void OnBurned(float duration, float rate, float damage)
        {
            Debug.Log(string.Format("burn in {0} sec, with rate {1} and damage {2}", duration, rate, damage) );
        }

        public void OnFrozen(float duration)
        {
            Debug.Log("Frozen in " + duration + " sec");
        }
    }
}
