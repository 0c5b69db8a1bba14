/*
 * Gives the zombie child a two-step chain: ZombieChildNoDoll, at half the base threshold, then
 * ZombieChildWithDoll. Both share one param with no controller, so they only log. Only the no-doll
 * step keeps the Extend callback, which sets Speed 20 percent above the character's, e.g. 2
 * becomes 2.4, keeps ExtendType at None and raises OnExtend.
 */
using System;
using UnityEngine;
using Character.EnemyNS.Enum;
using Storage;

namespace Character.EnemyNS.EnemyExtendableNS
{
    class ZombieChild : EnemyExtendable
    {
        private float defaultHp;
        private ExtendableParam param;

        protected override void Initialize()
        {
            defaultHp = EnemyData.Instance.GetEnemyModel(iCharacter.Id).Hp;
            param = GetParam(defaultHp, Extend);

            noExtendableHandler = new ZombieChildNoDoll(param);
            fullExtandableHandler = new ZombieChildWithDoll(param);
            noExtendableHandler.SetUpNextHandler(fullExtandableHandler);
            noExtendableHandler.Handle(iCharacter.HP);
        }

        private void Extend(ExtendType extendType)
        {
            Speed = iCharacter.Speed + iCharacter.Speed * .2f;
            ExtendType = ExtendType.None;
            OnExtendReport();
        }

        private ExtendableParam GetParam(float defaultHP, Action<ExtendType> extend)
        {
            return new ExtendableParam()
            {
                DefaultHp = defaultHp,
                ExtendableController = null,
                Extend = extend
            };
        }
    }
}
