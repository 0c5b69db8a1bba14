/*
 * Base for enemies whose state changes as HP falls. OnEnemyReady stores the character and calls
 * the subclass's Initialize, which builds a chain of ExtendableHandler objects headed by
 * noExtendableHandler; every OnChangeHP then feeds the current HP into that head. Subclasses set
 * Speed and ExtendType and call OnExtendReport, which raises OnExtend with this object.
 */
using System;
using UnityEngine;
using Storage;
using Character.EnemyNS.Enum;
using Character.EnemyNS.Interface;

namespace Character.EnemyNS.EnemyExtendableNS
{
    public abstract class EnemyExtendable : MonoBehaviour, IEnemyListener, IChangeHP
    {
        #region Property
            public float Speed { get; protected set; }
            public ExtendType ExtendType { get; protected set; }
        #endregion

        #region Delegate

            public event ExtendDelegate OnExtend;
            public delegate void ExtendDelegate(EnemyExtendable extendable);

            protected void OnExtendReport()
            {
                if (OnExtend != null)
                {
                    OnExtend(this);
                }
            }

        #endregion

            /// <summary>
            /// Needs Initialize to have run first, since the handler chain is only built there.
            /// </summary>
            public void OnChangeHP(float defaultHP, float currentHP)
            {
                noExtendableHandler.Handle(currentHP);
            }

        #region Field
        protected ICharacter iCharacter;

        #endregion

        #region Interface
            public void OnEnemyReady(ICharacter iEnemy)
            {
                iCharacter = iEnemy;
                Initialize();
            }

            public void OnExtendEnemy(ICharacter iEnemy)
            {
                
            }
        #endregion

        protected ExtendableHandler noExtendableHandler;
        protected ExtendableHandler fullExtandableHandler;

        protected abstract void Initialize();
    }
}
