/*
 * Draws and applies a shock link from its own position to one enemy. Activated caches the target's
 * shock, character and HP components, records the target's instance ID for Accu to match, and
 * starts two coroutines: one flickers the child line renderers toward the enemy head, the other
 * shocks the enemy every Rate seconds. Update watches the enemy's HP and stops the link at zero.
 * Deactivated halts shocking at once, then after short delays clears the lines, reports back to
 * the owning IAccu and returns the object through GameObjectUtil.
 */
using Character.EnemyNS.Interface;
using General.Pool;
using Sound.SoundFactory;
using System;
using System.Collections;
using UnityEngine;

namespace Support.ExplosiveNS
{
    public class AccuElectric : MonoBehaviour, IAccuElectric, IRecycle
    {
        #region Support.ExplosiveNS.IAccuElectric
        public int ID { get; private set; }

        #endregion

        [SerializeField] private AudioClip Clip;


        IAccu iAccu;
        ICharacter iCharacter;
        IEnemyHP iEnemyHP;
        IShockListener iShockListener;
        private bool IsRun;
        private IEnumerator EnumeratorRender;
        private IEnumerator EnumeratorAttack;
        LineRenderer[] lr;

        private void Awake()
        {
            lr = GetComponentsInChildren<LineRenderer>();
        }

        private void DisableLineRenderer()
        {
            for (int i = 0; i < lr.Length; i++)
            {
                lr[i].enabled = false;
            }
        }

        private void EnableLineRenderer(int index)
        {
            DisableLineRenderer();
            lr[index].enabled = true;
        }

        #region IAccuElectric
        /// <summary>
        /// Sets iEnemyHP and IsRun; Update reads iEnemyHP only while IsRun is set, and OnZeroHP
        /// and Deactivated clear it.
        /// </summary>
        public void Activated(Transform Target, IAccu iAccu)
        {
            ID = Target.gameObject.GetInstanceID();
            this.iAccu = iAccu;
            iShockListener = Target.GetComponent<IShockListener>();
            iCharacter = Target.GetComponent<ICharacter>();
            iEnemyHP = Target.GetComponent<IEnemyHP>();
            EnumeratorRender = RunningRendering();
            EnumeratorAttack = RunningAttacking();
            IsRun = true;
            StartCoroutine(EnumeratorRender);
            StartCoroutine(EnumeratorAttack);
        }
        #endregion

        IEnumerator RunningRendering()
        {
            while (IsRun)
            {
                // Vertical jitter for the beam end, drawn between 0.5 and -1 on every cycle.
                float rand = UnityEngine.Random.Range(0.5f, -1);
                Vector3 Last = new Vector3(iCharacter.HeadPos.x, iCharacter.HeadPos.y + rand);
                Vector3[] positions = new Vector3[] { transform.position, Last };

                // All renderers share the same two points but only one is shown at a time, so with
                // three renderers one cycle lasts 0.12 seconds plus a frame.
                for (int i = 0; i < lr.Length; i++)
                {
                    lr[i].SetPositions(positions);
                }
                for (int i = 0; i < lr.Length; i++)
                {
                    EnableLineRenderer(i);
                    yield return new WaitForSeconds(0.04f);
                }
                DisableLineRenderer();
                yield return null;
            }
        }

        private void Update()
        {
            if (IsRun && iEnemyHP.CurrentHp <= 0)
            {
                
                OnZeroHP();
            }
        }

        IEnumerator RunningAttacking()
        {
            while (IsRun)
            {
                SFXAudioFactory.PlayWithAutoDestroy(Clip, transform);
                // Damage and Rate are read from the owning IAccu on each cycle; with Rate 0.5 the
                // enemy is shocked, released half a second later, and shocked again straight away.
                iShockListener.OnShocked(iAccu.Damage);
                yield return new WaitForSeconds(iAccu.Rate);
                iShockListener.OnShockedStop();
            }
        }

        private void OnZeroHP()
        {
            IsRun = false;
            iAccu.OnZeroHP(this.ID);
            this.Deactivated();
        }

        private void StopAttackCoroution()
        {
            // The stop call comes first because the attack coroutine may be waiting after
            // OnShocked; stopping the coroutine alone would skip its OnShockedStop.
            iShockListener.OnShockedStop();
            StopCoroutine(EnumeratorAttack);
        }

        #region IAccuElectric
        public void Deactivated()
        {
            IsRun = false;
            StopAttackCoroution();
            try
            {
                // A coroutine can only be started while the object is active in the hierarchy; an
                // inactive link returns here, and exceptions are logged instead of thrown.
                if (!this.gameObject.activeInHierarchy) return;
                StartCoroutine(DeactivatedCorou());
            }
            catch (Exception Ex)
            {
                Debug.Log("Accu Electric " + Ex.Message.ToString());
            }
        }
        IEnumerator DeactivatedCorou()
        {
            yield return new WaitForSeconds(0.05f);
            DisableLineRenderer();
            StopCoroutine(EnumeratorRender);
            StartCoroutine(DestroyAfter());
            // This report is what removes links stopped by OnTriggerExit from the owner's list;
            // for links ended by zero HP it repeats an earlier report.
            iAccu.OnZeroHP(this.ID);
        }

        IEnumerator DestroyAfter()
        {
            yield return new WaitForSeconds(0.075f);
            GameObjectUtil.Instance.Destroy(this.gameObject);
        }
        #endregion

        #region IRecycle
        public void Restart()
        {
            // Toggling enabled gates the HP check in Update.
            enabled = true;
        }

        public void Shutdown()
        {
            enabled = false;
        }
        #endregion
    }
}
