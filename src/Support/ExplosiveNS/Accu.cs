/*
 * Spawns one electric link per enemy inside a charged zone once the thrown item lands. Init copies
 * the item-level stats, Start sizes a disabled trigger circle from Range, and OnReachTarget arms
 * the zone, opens a fresh Electrics list and enables the collider so trigger events begin. Each
 * enemy that enters gets its own IAccuElectric, which reports back through OnZeroHP to drop itself
 * from the list; leaving the circle only deactivates the link. Update ends the zone once Duration
 * has passed, and game-break or level-continue shut the links down.
 */
using Character.EnemyNS.Interface;
using General.Pool;
using InPlay.Manager.ContinueLevel;
using InPlay.Manager.GameEndNS;
using Support.ExplosiveNS.ExplosiveAttackNS.Interface;
using Support.ItemNS.Model.RowData;
using UnityEngine;
using Utility;

namespace Support.ExplosiveNS
{
    public class Accu : MonoBehaviour, IAccu, IExplosiveStats, ExplosiveAttackNS.Interface.IReachTargetListener, IGameReportListener, IContinueLevelListener
    {
        private FuList<IAccuElectric> Electrics;
        private float DestroyTime;

        private bool IsActive;
        private CircleCollider2D circleCollider;
        private Animator animator;

        #region Support.ExplosiveNS.IExplosiveStats
        public float Damage { get; private set; }
        public float Rate { get; private set; }
        public float Range { get; private set; }
        public float Duration { get; private set; }
        #endregion

        public void Init(ItemLevelModel itemLevel)
        {
            this.Damage = itemLevel.StatsNonWeapon.Damage;
            this.Rate = itemLevel.StatsNonWeapon.Rate;
            // Range is scaled by 100 here and used unchanged as the collider radius in Start, so
            // Init has to run before Start for the radius to match the item level.
            this.Range = itemLevel.StatsNonWeapon.Range * 100f;
            this.Duration = itemLevel.StatsNonWeapon.Duration;
        }
        private void Start()
        {
            circleCollider = GetComponent<CircleCollider2D>();
            circleCollider.radius = Range;
            circleCollider.enabled = false;
            animator = GetComponent<Animator>();
        }

        #region IExplosiveAttackListener_External
        public void OnReachTarget(Vector3 center)
        {
            DestroyTime = Time.time + Duration;
            IsActive = true;
            Electrics = new FuList<IAccuElectric>(10);
            // The trigger callbacks below read Electrics, so the collider stays disabled until
            // this list exists.
            circleCollider.enabled = true;
        }
        #endregion

        private GameObject CreateObject()
        {
            return GameObjectUtil.Instance.Instantiate(Storage.ResourceCenter.Instance.AccusElectric, transform.position);
        }

        private void OnTriggerEnter2D(Collider2D other)
        {
            if (!IsEnemy(other)) return;
            if (!IsActive) return;
            Transform target = other.gameObject.GetComponent<Transform>();
            IAccuElectric Electric = CreateObject().GetComponent<IAccuElectric>();
            Electric.Activated(target, this);
            Electrics.Add(Electric);
        }

        private void OnTriggerExit2D(Collider2D other)
        {
            if (!IsEnemy(other)) return;
            // Only the first link whose ID equals the leaving enemy's instance ID is stopped; it
            // leaves the list later, when that link reports back through OnZeroHP.
            for (int i = 0; i < Electrics.Count(); i++)
            {
                if (other.gameObject.GetInstanceID() == Electrics.GetElement(i).ID)
                {
                    Electrics.GetElement(i).Deactivated();
                    break;
                }
            }
        }
        private void Update()
        {
            if (!IsActive) return;
            // Example: Duration 5 and landing at time 10 give DestroyTime 15, so the zone is torn
            // down on the first frame after 15.
            if (DestroyTime < Time.time)
            {
                DestroyThis();
            }
        }
        private void DeactivateElectris()
        {
            for (int i = 0; i < Electrics.Count(); i++)
            {
                Electrics.GetElement(i).Deactivated();
            }
        }

        #region IAccu
        public void OnZeroHP(int ID)
        {
            // Linear search; an ID with no match leaves the list unchanged, which matters because
            // a link can report the same ID twice, once from its HP check and again when its
            // deactivation finishes.
            int index = -1;
            for (int i = 0; i < Electrics.Count(); i++)
            {
                if (ID == Electrics.GetElement(i).ID)
                {
                    index = i;
                    break;
                }
            }
            if (index >= 0)
            {
                Electrics.Remove(index);
            }
        }
        #endregion

        private bool IsEnemy(Collider2D other)
        {
            return other.tag == Tag.Enemy;
        }


        #region IGameReportListener
        public void OnGameBreak()
        {
            animator.enabled = false;
            IsActive = false;
            DeactivateElectris();
        }
        #endregion

        private void DestroyThis(float TimeToDestroy = 0.2f)
        {
            DeactivateElectris();
            IsActive = false;
            Destroy(gameObject, TimeToDestroy);
        }

        #region IContinueListener
        public void OnContinueLevel()
        {
            DestroyThis(0.2f);
        }
        #endregion
    }
}
