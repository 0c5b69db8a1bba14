/*
 * Holds the gate's health for a level and reports changes through static events. SetUp builds the
 * maximum from a base of 100, plus the health bonus of an equipped wall upgrade, plus the
 * MoreHPRewardManager bonus. Attacks lower the current value, while health gifts and explosive
 * loaders raise it up to the maximum. At zero, the collider is turned off and OnZeroHp fires.
 * Referee's continue report turns the collider back on, and GameRelay's after-continue call
 * restores full health.
 */
using InPlay.Events.Game;
using InPlay.Manager;
using StageNS.Manager;
using Manager;
using UnityEngine;
using Support.CollectableNS;
using Support.ExplosiveNS.ExplosiveLoadeNS;
using Support.ItemNS.Enum;
using Support.ItemNS.Interface;
using Support.ItemNS.Model;
using Support.ItemNS.Model.RowData;

namespace InPlay.GateNS
{
    public class Gate:MonoBehaviour,IGate,
                                            IGateAttackedListener,
                                            IAfterContinuePlaying
    {
        #region member
        private const ItemName itemName=ItemName.Wall;
        public delegate void dDie();
        public delegate void dGate(IGate iGate);
        public delegate void dHit(float Health);
        /// <summary>
        /// /For update hud only! No calculation here
        /// </summary>
        public static event dHit OnUpdateGateHealth;
        public static event dDie OnZeroHp;
        public static event dGate OnGateReady;

        public float DefaultHealth{get;private set;}
        /// <summary>
        /// This default health is hard coded!
        /// </summary>
        const int defaultGateHealth=100;
        public float CurrentHealth{get;private set;}

        private UserItemModel userItem;
        private ItemLevelModel itemLevel;
        float extraHealth;
        PolygonCollider2D gateCollider;

        public static Gate Instance
        {
            get
            {
                return instance;
            }
        }
        private static Gate instance=null;

        #endregion

        #region Monobehaviour

        /// <summary>
        /// Only the first gate becomes Instance, but every gate still runs Init and registers with
        /// GameRelay, so GameRelay.Instance must already exist; GameRelay's earlier execution order
        /// provides this.
        /// </summary>
        void Awake()
        {
            if(instance==null)
            {
                instance=this;
            }
            Init();
        }

        private void Init()
        {
            SetUp();
            GameRelay.Instance.Register(this);
            // OnGateReady fires during Awake, so only subscribers attached before this point hear
            // the first call; OnAfterContinuePlaying fires it again.
            if(!ReferenceEquals(OnGateReady,null))
            {
                OnGateReady(this);
            }
        }

        private void OnEnable()
        {
            Referee.ContinuePlayingReport+=EnableGateCollider;
            HealthGift.OnHealthGiftHasTaken+=OnReceiveHealth;
            ExplosiveLoader.OnGiveHealth+=OnReceiveHealth;
        }
        
        private void OnDisable()
        {
            Referee.ContinuePlayingReport-=EnableGateCollider;
            HealthGift.OnHealthGiftHasTaken-=OnReceiveHealth;
            ExplosiveLoader.OnGiveHealth-=OnReceiveHealth;
        }
        #endregion


        #region listener
        /// <summary>
        /// Healing is capped at the missing health: at 90 of 120 with 50 offered, the gap is 30, so
        /// health becomes 120.
        /// </summary>
        void OnReceiveHealth(float healthToBeAdded)
        {
            float gap=DefaultHealth-CurrentHealth;
            if(gap < healthToBeAdded)
            {
                healthToBeAdded=gap;
            }
            CurrentHealth+=healthToBeAdded;
            OnUpdateGateHealthReport(CurrentHealth);
        }
        #endregion
        void SetUp()
        {
            userItem=GameManager.Instance.Profile.UserItem.GetByItemName(ItemName.Wall);
            // Only a wall that is both purchased and set to auto-use adds the health bonus of its
            // current level.
            if(IsUsed(userItem))
            {
                 itemLevel=GameManager.Instance.Profile.DataItem
                    .GetCurrentItemLevel((ItemName)userItem.Id,userItem.ItemLevelId);
                extraHealth=itemLevel.StatsNonWeapon.Health;
                
                //Testing the image up grader
                GetComponent<IGateSprite>().UpgradeImage(0);
            }

            Debug.Log("More is "+MoreHPRewardManager.Instance.GetGateHP());
            // Kept in extraHealth, so that a continue gives the gate the same HP (the charge is spent by then).
            extraHealth+=MoreHPRewardManager.Instance.GetGateHP();
            // Example: a wall bonus of 20 and a reward bonus of 10 give a DefaultHealth of 130,
            // which is also the starting CurrentHealth.
            DefaultHealth=defaultGateHealth+extraHealth;
             CurrentHealth=DefaultHealth;
             gateCollider=GetComponent<PolygonCollider2D>();
        }
        void MaybeGameOver()
        {
            // The collider is disabled and OnZeroHp is raised together, and only when health is at
            // zero and some listener is subscribed to OnZeroHp.
            if(CurrentHealth<=0&&!ReferenceEquals(OnZeroHp,null))
            {
                gateCollider.enabled=false;
                OnZeroHp();
            }
        }
        void EnableGateCollider()
        {
            gateCollider.enabled=true;
        }

        bool IsUsed(UserItemModel userItem)
        {
            return userItem.AutoUseItem&&userItem.Purchased;
        }

        public void OnAttacked(float damage)
        {
            // On test-enemy levels the gate takes no damage, and no HUD update or game-over check
            // happens.
            if(LevelBuilder.Instance.IsTestEnemy)
            {
                return ;
            }
            
            OnAttackedPrivate(damage);
            MaybeGameOver();
        }
        void OnAttackedPrivate(float damage)
        {
            // Damage is clamped so health never drops below zero, which keeps the HUD value and
            // the zero check at exactly 0.
            CurrentHealth-=damage;
            if(CurrentHealth<0)
            {
                CurrentHealth=0;
            }
            OnUpdateGateHealthReport(CurrentHealth);
        }
        void OnUpdateGateHealthReport(float currentHealth)
        {
           if(!ReferenceEquals(OnUpdateGateHealth,null))
            {
                OnUpdateGateHealth(CurrentHealth);
            }
        }

        /// <summary>
        /// Restores full health from the stored extraHealth without rerunning SetUp, then raises
        /// OnGateReady again so subscribers see the reset gate.
        /// </summary>
        public void OnAfterContinuePlaying()
        {
            DefaultHealth=defaultGateHealth+extraHealth;
             CurrentHealth=DefaultHealth;
             if(!ReferenceEquals(OnGateReady,null))
            {
                OnGateReady(this);
            }
        }
    }
}
