/*
 * Chain of HP thresholds. Each handler's threshold comes from EnemyHpHelper.CalculateEnemyHp for
 * its ExtendType, and Handle(hp) either acts on the value or passes it along NextHandler; acting
 * runs the subclass's Handle and then the Extend callback. ExtendableParam carries the inputs a
 * handler copies in its constructor.
 */
using System;
using Character.EnemyNS.Enum;
using Character.EnemyNS.EnemyExtendableNS.Interface;
using Utility;

namespace Character.EnemyNS.EnemyExtendableNS
{

    public class ExtendableParam
    {
        public ExtendType ExtendType { get; set; }
        public float DefaultHp { get; set; }
        public IExtendableController ExtendableController { get; set; }
        public Action<ExtendType> Extend { get; set; }
    }

    public abstract class ExtendableHandler
    {
        public ExtendableHandler(ExtendableParam param)
        {
            hp = EnemyHpHelper.CalculateEnemyHp(param.DefaultHp, param.ExtendType);
            ExtendType = param.ExtendType;
            ExtendableControler = param.ExtendableController;
            Extend = param.Extend;
            hasBeenHandled = false;
        }

        protected ExtendType ExtendType { get; set; }
        protected Action<ExtendType> Extend { get; set; }
        protected ExtendableHandler NextHandler { get; set; }
        protected float hp;
        protected bool hasBeenHandled;
        protected IExtendableController ExtendableControler { get; set; }
        public abstract void Handle();

        public void SetUpNextHandler(ExtendableHandler handler)
        {
            NextHandler = handler;
        }

        public void Handle(float hp)
        {
            // With a threshold of 50, HP 40 triggers this handler, a later 30 stops here without
            // effect since it has already fired, and 60 is forwarded.
            if (hp <= this.hp)
            {
                if (hasBeenHandled) { return; }
                hasBeenHandled = true;
                Handle();
                if (Extend != null)
                {
                    Extend(ExtendType);
                }
                return;
            }

            // A value above the threshold needs NextHandler to be set.
            NextHandler.Handle(hp);
        }

    }
}
