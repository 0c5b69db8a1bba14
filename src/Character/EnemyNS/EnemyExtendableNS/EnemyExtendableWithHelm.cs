/*
 * Drives a helmeted enemy's helm through HP thresholds. Initialize reads the enemy's default HP
 * from EnemyData and builds a chain: NoHelm alone for an enemy without a helm, or NoHelm, then
 * HalfHelm, then FullHelm, each with its own threshold from EnemyHpHelper. Handing the chain the
 * starting HP picks the helm state to show; later HP changes reach it through the base class.
 */
using UnityEngine;
using Character.EnemyNS;
using Character.EnemyNS.EnemyExtendableNS.Interface;
using Character.EnemyNS.Interface;
using Storage;
using Character.EnemyNS.Enum;

namespace Character.EnemyNS.EnemyExtendableNS
{
    [RequireComponent(typeof(EnemyHelmController))]
    public class EnemyExtendableWithHelm : EnemyExtendable, IZeroHpListener
    {
        private float defaultHP;
        private IExtendableController helmController;
        private ExtendableHandler halfExtendableHandler;

        protected void Start()
        {
            // Captured in Start, and GetParam copies it into each handler, so OnEnemyReady must
            // come after Start for the handlers to get the controller.
            helmController = GetComponent<IExtendableController>();
        }

        protected override void Initialize()
        {
            defaultHP = EnemyData.Instance.GetEnemyModel(iCharacter.Id).Hp;

            noExtendableHandler = new NoHelm(GetParam(ExtendType.None));

            if (HasHelm)
            {
                SetHelmExtendable();
            }

            noExtendableHandler.Handle(iCharacter.HP);
        }

        private bool HasHelm
        {
            get { return !(iCharacter.ExtendType == ExtendType.None); }
        }

        private void SetHelmExtendable()
        {
            halfExtendableHandler = new HalfHelm(GetParam(ExtendType.Half));
            fullExtandableHandler = new FullHelm(GetParam(ExtendType.Full));
            halfExtendableHandler.SetUpNextHandler(fullExtandableHandler);
            noExtendableHandler.SetUpNextHandler(halfExtendableHandler);
        }

        private ExtendableParam GetParam(ExtendType extendType)
        {
            return new ExtendableParam()
            {
                ExtendType = extendType,
                DefaultHp = defaultHP,
                ExtendableController = helmController,
                Extend = Extend
            };
        }

        void Extend(ExtendType extend)
        {
            // Records the stage reached and copies the character's current speed before raising
            // OnExtend.
            ExtendType = extend;
            Speed = iCharacter.Speed; //SetSpeed
            OnExtendReport();
        }

        public void OnZeroHp(object sender)
        {
            // Only an enemy that had a helm plays the lose animation on death.
            if (iCharacter.ExtendType != ExtendType.None)
            {
                helmController.SetEnemyHelm(new EnemyLoseHelm());
            }
        }
    }
}
