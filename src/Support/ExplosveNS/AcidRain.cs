/*
 * Runs a screen-wide rain effect with lightning flashes for a limited time. Init copies Damage and
 * Duration and replaces the serialized emission rate with the item's Rate; Start then applies that
 * rate, fixes the end time, widens and places the emitter and starts the lightning loop, so Init
 * has to come first. Update ends the effect once, guarded by the over flag, by stopping emission
 * and lightning and destroying the object a second later. Game break pauses particles and
 * lightning; continuing the level destroys the object at once.
 */
using Character.EnemyNS.Interface;
using InPlay.Manager.GameEndNS;
using Support.BulletNS;
using Support.ExplosiveNS;
using Support.ItemNS.Model.RowData;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Utility;
using InPlay.Manager.ContinueLevel;
using Sound.SoundFactory;

namespace Support.ExplosveNS
{
    public class AcidRain : MonoBehaviour, IEnemyDestroyer, IExplosiveStats, IGameReportListener, IContinueLevelListener
    {
        [SerializeField] private float RateOverTime = 20;
        [SerializeField] private Image mImage;
        private ParticleSystem PS;
        private ParticleSystem.EmissionModule EM;
        private Transform transform;
        private float duration;
        private float timeDestroy;
        [SerializeField] private AudioClip thunderClip;
        private bool active;
        private IEnumerator lightning;

        #region Support.ExplosiveNS.IExplosiveStats
        public float Damage { get; private set; }
        public float BonusDamage { get; private set; }
        #endregion

        private void Start()
        {
            transform = GetComponent<Transform>();
            PS = GetComponent<ParticleSystem>();
            EM = PS.emission;
            EM.rateOverTime = RateOverTime;
            timeDestroy = duration + Time.time;
            active = true;
            SetRadius();
            SetPosition();
            lightning = SetLightning();
            StartCoroutine(lightning);


        }


        bool over;
        private void Update()
        {
            if (over) return;
            if (timeDestroy < Time.time)
            {
                over = true;
                DestroyAcid();
            }
        }
        private void DestroyAcid()
        {
            PS.Stop();
            StopLigting();
            // The one-second delay leaves particles already emitted on screen while the system
            // stops emitting.
            Destroy(this.gameObject, 1f);

        }
        private void SetRadius()
        {
            ParticleSystem.ShapeModule SM = PS.shape;
            // The shape radius equals the camera width, so emission covers at least the visible
            // width.
            SM.radius = Resolution.PixelPerfectCamera.Width;
        }
        private void SetPosition()
        {
            // Example: a z rotation of 210 gives angle 30 and an offset of half the camera width,
            // so the emitter sits that far below the top edge; at 180 it sits exactly on the top
            // edge.
            float angle = transform.eulerAngles.z - 180;
            float offset = Resolution.PixelPerfectCamera.Width * Mathf.Sin(angle * Mathf.Deg2Rad);
            transform.position = new Vector2(0, Resolution.PixelPerfectCamera.Top - offset);
        }
        private void StopLigting()
        {
            StopCoroutine(lightning);
            // Alpha 0 hides the flash image.
            mImage.color = new Color(255, 255, 255, 0f);
        }

        private IEnumerator SetLightning()
        {
            while (true)
            {
                SFXAudioFactory.PlayWithAutoDestroy(thunderClip, transform);

                mImage.color = new Color(1f, 1f, 1f, 0.6f);
                var ran = Random.Range(0.1f, 1f);
                yield return new WaitForSeconds(ran);
                mImage.color = new Color(255, 255, 255, 0.2f);
                yield return new WaitForSeconds(Random.Range(0.1f, 0.2f));
                mImage.color = new Color(255, 255, 255, 0.4f);
                yield return new WaitForSeconds(Random.Range(0.1f, 0.3f));
                mImage.color = new Color(255, 255, 255, 0f);
                // The last wait subtracts the first one, so each cycle lasts about three seconds
                // plus the two short middle waits: with ran 0.4 the waits are 0.4, then 0.1 to
                // 0.2, then 0.1 to 0.3, then 2.6.
                yield return new WaitForSeconds(3 - ran);
            }
        }

        #region Support.ExplosiveNS.IExplosiveStats
        public void Init(ItemLevelModel itemLevel)
        {
            this.Damage = itemLevel.StatsNonWeapon.Damage;
            this.duration = itemLevel.StatsNonWeapon.Duration;
            this.RateOverTime = itemLevel.StatsNonWeapon.Rate;
            this.BonusDamage = 0;
        }
        #endregion

        #region IGameReportListener
        public void OnGameBreak()
        {
            PS.Pause(true);
            // Update is not paused here, so the end time keeps counting.
            StopCoroutine(lightning);
        }
        #endregion

        #region IContinueListener
        public void OnContinueLevel()
        {
            Destroy(this.gameObject);
        }
        #endregion
    }
}
