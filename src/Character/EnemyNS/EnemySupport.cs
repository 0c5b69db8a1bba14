/*
 * Runs a repeating support effect for a supporting enemy. On Start it reads its support type from
 * the enemy's data model and its value and period from the character, announces itself through
 * OnComing, and starts a loop that raises OnSupportEnemy every RateAttack seconds. With
 * hasCoolDown, the loop raises OnStopSupportEnemy after each active period and waits another
 * period. Freezing, death, shutdown and game break stop the loop, and unfreezing and Restart start
 * the same enumerator again.
 */
using Character.EnemyNS.Enum;
using Character.EnemyNS.Interface;
using General.Pool;
using InPlay.Manager.GameEndNS;
using Storage;
using UnityEngine;

namespace Character.EnemyNS
{
    [RequireComponent(typeof(ICharacter))]
    public class EnemySupport : MonoBehaviour, IEnemySupport, IFreezingListener_Internal, IZeroHpListener, IRecycle, IGameReportListener
    {
        [SerializeField] private bool hasCoolDown;


        public float SupportValue { get; private set; }
        public EnemySupportType SupportType { get; private set; }
        private float Rate;
        private ICharacter iCharacter;
        private StageNS.Models.EnemyDataModel enemyModel;

        public static event SupportEnemyDelegate OnSupportEnemy;
        public static event SupportEnemyDelegate OnStopSupportEnemy;
        public static event ComingReportDelegate OnComing;
        private System.Collections.IEnumerator mStartSupport;

        private void OnComingReport()
        {
            if (!ReferenceEquals(OnComing, null))
                OnComing(SupportType);
        }

        private void Start()
        {
            iCharacter = GetComponent<ICharacter>();
            enemyModel = EnemyData.Instance.GetEnemyModel(iCharacter.Id);
            SupportType = enemyModel.SupportTypeDetail.SupportType;
            SupportValue = iCharacter.Damage;
            Rate = iCharacter.RateAttack;
            // A single enumerator instance is kept, so a restart resumes after the yield where the
            // loop stopped rather than at the top.
            mStartSupport = StartSupport();
            OnComingReport();
            StartCoroutine(mStartSupport);
        }

        private System.Collections.IEnumerator StartSupport()
        {
            while (true)
            {
                Support();
                yield return new WaitForSeconds(iCharacter.RateAttack);
                // With cooldown and RateAttack 2, support turns on at 0 s, off at 2 s and on again
                // at 4 s. Without cooldown it is re-raised every 2 s and never stopped here.
                if (hasCoolDown)
                {
                    StopSupport();
                    yield return new WaitForSeconds(iCharacter.RateAttack);
                }

            }
        }

        private void Support()
        {
            if (!ReferenceEquals(OnSupportEnemy, null))
                OnSupportEnemy(this);
        }


        private void StopSupport()
        {
            if (!ReferenceEquals(OnStopSupportEnemy, null))
                OnStopSupportEnemy(this);
        }


        public void OnZeroHp(object sender)
        {
            // With cooldown, listeners are told that support ends on death, in addition to the
            // loop being stopped.
            if (hasCoolDown)
            {
                StopSupport();
            }
            StopCoroutine(mStartSupport);
            if (hasCoolDown)
            {
                StopSupport();
            }
        }

        public void OnStartFreezing()
        {
            StopCoroutine(mStartSupport);
        }

        public void Shutdown()
        {
            StopCoroutine(mStartSupport);
        }

        public void Restart()
        {
            StartCoroutine(mStartSupport);
            OnComingReport();
        }

        public void OnStopFreezing()
        {
            StartCoroutine(mStartSupport);
        }

        public void OnGameBreak()
        {
            StopCoroutine(mStartSupport);
        }

        public delegate void SupportEnemyDelegate(IEnemySupport iEnemySupport);
        public delegate void ComingReportDelegate(EnemySupportType type);

    }
    
}
