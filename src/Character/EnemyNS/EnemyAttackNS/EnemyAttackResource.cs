/*
 * Makes an enemy that takes the player's gold instead of shooting. Reaching the target only sets
 * takeGold; from then on Update polls GoldManager each frame, starting the theft while gold is
 * above zero and ending it when gold runs out. While the theft runs, movement is stopped and
 * TakeCoin raises the static takeCoin event once per RateAttack. Zero HP and moving backward halt
 * it, freezing pauses it, and a recycled instance resets its flags and raises OnCome again.
 */
using System.Collections;
using Character.EnemyNS.Interface;
using General.Pool;
using InPlay.Manager;
using UnityEngine;

namespace Character.EnemyNS.EnemyAttackNS
{
    [RequireComponent(typeof(ICharacter))]
    public class EnemyAttackResource : EnemyAttackBase, IRecycle, IZeroHpListener
    {
        public delegate void Come();
        public static event Come OnCome;
        void OnComeReport()
        {
            if (!object.ReferenceEquals(OnCome, null)) OnCome();
        }

        public delegate void OnCoinTaken();
        public static event OnCoinTaken takeCoin;
        void OnTakeCoinReport()
        {
            if (!object.ReferenceEquals(takeCoin, null)) takeCoin();
        }


        float range;
        float rate;
        bool isAttaking;
        bool isCoinFounded;
        bool takeGold;
        bool zeroHp;

        IIdleInvoker idleInvoker;
        IMovement iMovement;

        const float delayAttack = 1;

        protected override void Start()
        {
            // Runs before base.Start so iCharacter comes from this object's own ICharacter
            // component; OnEnemyReady or OnExtendEnemy can still replace it later.
            InitComponent();
            base.Start();
            InitVariables();
            OnComeReport();
        }

        void Update()
        {
            // Polling begins only after OnInvokeAttack sets takeGold, pauses while frozen and
            // stops for good once HP reaches zero.
            if (zeroHp || isFreezing || !takeGold) return;

            if (GoldManager.Instance.Gold > 0)
            {
                OnFoundCoin();
            }
            else
            {
                OnCoinLost();
            }
        }

        void InitComponent()
        {
            iCharacter = GetComponent<ICharacter>();
            idleInvoker = GetComponent<IIdleInvoker>();
            iMovement = GetComponent<IMovement>();
        }

        void InitVariables()
        {
            isCoinFounded = false;
            isAttaking = false;
            takeGold = false;
            zeroHp = false;
        }

        void OnFoundCoin()
        {
            isCoinFounded = true;
            StartAttack();
        }

        void OnCoinLost()
        {
            isCoinFounded = false;
            EndAttack();

            if (!takeGold)
            {
                iMovement.SetMoveAbitily();
            }
            else
            {
                idleInvoker.OnIdle();
            }
        }

        void StartAttack()
        {
            // Update calls this every frame while gold is above zero; the flag makes only the
            // first call start the coroutine and raise OnStartAttack.
            if (isAttaking) return;
            isAttaking = true;
            iMovement.StopMoveAbility();
            StartCoroutine(TakeCoin());

            OnStartAttackReport();
        }

        void EndAttack()
        {
            isAttaking = false;
            // Stops every coroutine on this component, which here means TakeCoin.
            StopAllCoroutines();
        }

        public override void OnInvokeAttack(Vector3 target)
        {
            takeGold = true;
        }
        public override void OnStopAttack()
        {
            EndAttack();
        }

        IEnumerator TakeCoin()
        {
            // The first event fires at once and the next after RateAttack seconds; the loop exits
            // once gold is zero, while isAttaking stays set until Update sees the empty gold and
            // calls EndAttack.
            while (GoldManager.Instance.Gold > 0)
            {
                OnTakeCoinReport();
                yield return new WaitForSeconds(iCharacter.RateAttack);
                // A frozen enemy takes nothing until the freeze ends.
                while (isFreezing) yield return null;
            }
        }

        #region IRecycle
        void IRecycle.Restart()
        {
            // Recycling clears takeGold, so the enemy waits for a fresh OnInvokeAttack before
            // taking gold again.
            InitVariables();
            OnComeReport();
        }

        void IRecycle.Shutdown()
        {
        }
        #endregion

        protected override GameObject GetBulletPrefab()
        {
            return null;
        }

        #region IZeroHpListener
        public void OnZeroHp(object sender)
        {
            zeroHp = true;
            EndAttack();
        }
        #endregion

        public override void OnBackWard()
        {
            // Clearing takeGold makes Update return early and the running theft is stopped, so
            // nothing is taken while moving back.
            takeGold = false;
            EndAttack();
        }
    }
}
