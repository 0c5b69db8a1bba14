/*
 * Makes a tonk kill itself on reaching its target by dealing its full current HP as damage. It
 * keeps the EnemyHp reported at zero HP, and it releases that character through
 * InPlayExternalEvent when an animation event calls ReleaseEnemy_AnimEvent.
 */
namespace Character.EnemyNS.TonkNS
{
    using InPlay.Events;
    using UnityEngine;
    using Interface;
    public class TonkController : MonoBehaviour, IReachTargetListener, IZeroHpListener
    {
        EnemyHp EnemyHp;

        public void ReleaseEnemy_AnimEvent()
        {
            InPlayExternalEvent.Instance.ReleaseEnemy(EnemyHp.ICharacter);
        }

        public void OnReachTarget()
        {
            EnemyHp enemyHp = GetComponent<EnemyHp>();
            enemyHp.OnDamaged(enemyHp.CurrentHp);
        }


        public void OnZeroHp(object sender)
        {
            EnemyHp = (EnemyHp)sender;
        }
    }
}
