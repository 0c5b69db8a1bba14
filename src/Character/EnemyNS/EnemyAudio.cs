/*
 * Plays an enemy's sounds: idle chatter from startClip, plus attack, death and hit clips. Chatter
 * either loops one random clip on the AudioSource or, when startLoop is off, fires on a repeating
 * invoke with a set chance each tick; attacking, death and a game break stop it. Attack, hit and
 * death clips go through SFXAudioFactory, while this object's source follows the SFX volume mode,
 * pause clicks and freezing. The component registers with the SFX observable and ButtonHandler
 * while enabled.
 */
using Character.EnemyNS.EnemyAttackedNS;
using Character.EnemyNS.EnemyExtendableNS;
using Character.EnemyNS.Interface;
using General.Pool;
using Manager;
using Sound;
using Sound.Observable;
using UI.ButtonNS;
using UnityEngine;

namespace Character.EnemyNS
{
    [RequireComponent(typeof(AudioSource))]
    class EnemyAudio : MonoBehaviour, IEnemyGetShotListener_Internal, IRecycle, IAttackListener, IZeroHpListener, IExtendListener, InPlay.Manager.GameEndNS.IGameReportListener, IAudioObserver, IFreezingListener_Internal
    {
        /// <summary>
        /// Chance from 0 to 1 that a chatter tick plays; with 0.3, about three ticks in ten make a
        /// sound.
        /// </summary>
        [SerializeField]
        [Range(0, 1)]
        float audioProbabilty;

        /// <summary>
        /// Range for the seconds between chatter ticks, drawn once each time Setup runs.
        /// </summary>
        [SerializeField]
        Vector2 randomDelay;

        [SerializeField]
        bool startLoop;

        [Space]
        [Header("Audio Clip")]
        [SerializeField]
        AudioClip[] startClip;
        [SerializeField]
        AudioClip attackClip;

        [SerializeField]
        AudioClip deadClip;
        [SerializeField]
        AudioClip hitClipNoHelm;
        [SerializeField]
        AudioClip hitClipWithHelm;

        AudioSource audioSource;

        /// <summary>
        /// Set from OnExtend: any extend type other than None counts as wearing a helm and switches
        /// the hit clip.
        /// </summary>
        bool IsWithHelm;
        VolumeMode volumeMode;

        void Start()
        {
            // Read before Setup, since a looping start clip plays or stops by this mode.
            volumeMode = SoundManager.Instance.Sfx.Mode;
            Setup();
        }

        private void Setup()
        {
            // The audio source is fetched even with no start clip, since later calls use it.
            audioSource = GetComponent<AudioSource>();
            if (startClip == null || startClip.Length == 0) return;
            StartClip();
        }

        private void StartClip()
        {
            if (startLoop)
            {
                PlayEnemyStartWithLoop();
            }
            else
            {
                PlayEnemyStartWithDelay();
            }
        }

    
        AudioClip GetClip()
        {
            return startClip[Random.Range(0, startClip.Length)];
        }

        void PlayEnemyStartWithLoop()
        {
            audioSource.clip = GetClip();
            audioSource.loop = true;

            MaybePlayAudio();
        }

        void PlayEnemyStartWithDelay()
        {
            // The first tick comes after one second; the interval, e.g. 3.2 when randomDelay is
            // (2, 5), stays fixed for this invoke.
            InvokeRepeating("OnEnemyStart", 1f, Random.Range(randomDelay.x, randomDelay.y));
        }

        void OnEnemyStart()
        {
            if (!SoundManager.Instance.Sfx.IsActive) return;

            // Float Random.Range includes both ends, so an audioProbabilty of 1 plays on every
            // tick.
            float probability = Random.Range(0f, 1f);

            if (probability <= audioProbabilty)
            {
                audioSource.clip = GetClip();
                audioSource.Play();
            }
        }

        public void OnZeroHp(object sender)
        {
            // Chatter stops first; the death sound then plays through SFXAudioFactory rather than
            // this object's source.
            StopStartClip();

            if (deadClip == null) return;

            Sound.SoundFactory.SFXAudioFactory.PlayWithAutoDestroy(deadClip);
        }

        void StopStartClip()
        {
            if (startLoop)
            {
                audioSource.Stop();
            }
            else
            {
                StopInvoke();
            }
        }
        public void OnAttack_AnimEvent()
        {
            if (IsAudioAllowed(attackClip)) Sound.SoundFactory.SFXAudioFactory.PlayWithAutoDestroy(attackClip);
        }

        bool IsAudioAllowed(AudioClip clip)
        {
            return clip != null;
        }

        public void OnGetShot()
        {
            if (IsAudioAllowed(hitClipNoHelm))
            {
                if (IsWithHelm)
                    Sound.SoundFactory.SFXAudioFactory.PlayWithAutoDestroy(hitClipWithHelm);
                else
                    Sound.SoundFactory.SFXAudioFactory.PlayWithAutoDestroy(hitClipNoHelm);
            }
        }

        public void Restart()
        {
            Setup();
        }

        public void Shutdown()
        {
        }

        public void OnAttack()
        {
            // In loop mode the looping clip keeps playing during the attack; only the timed
            // chatter is cancelled.
            if (!startLoop) StopInvoke();
        }

        public void OnExtend(EnemyExtendable extendable)
        {
            IsWithHelm = !(extendable.ExtendType == Enum.ExtendType.None);
        }

        public void OnGameBreak()
        {
            StopStartClip();
        }

        void StopInvoke()
        {
            CancelInvoke("OnEnemyStart");
        }

        public void ChangeVolume(float volume)
        {
            Debug.Log(gameObject.name);
            audioSource.volume = volume;
        }

        public void ChangeMode(VolumeMode mode)
        {
            volumeMode = mode;
            // Only the looping setup reacts here; timed chatter checks SFX activity on each tick
            // instead.
            if (startLoop)
            {
                MaybePlayAudio();
            }
        }

        void MaybePlayAudio()
        {
            if (volumeMode == VolumeMode.silent)
                audioSource.Stop();
            else
                audioSource.Play();
        }

        void OnDisable()
        {
            SoundManager.Instance.Sfx.Observable.Remove(this);
            ButtonHandler.OnClick -= OnClick;
        }

        void OnEnable()
        {
            SoundManager.Instance.Sfx.Observable.Register(this);
            ButtonHandler.OnClick += OnClick;
        }

        private void OnClick(ButtonEnum type)
        {
            // Any click other than ToPause counts as a resume.
            SetPlaying(type != ButtonEnum.ToPause);
        }
        void SetPlaying(bool play)
        {
            // In silent mode, pause and resume calls do nothing, so a silenced source stays
            // stopped.
            if (volumeMode == VolumeMode.silent) return;
            if (play)
            {
                audioSource.Play();
            }
            else
            {
                audioSource.Stop();
            }
        }

        public void OnStartFreezing()
        {
            // Freezing stops the source, and thawing calls Play, which starts its current clip
            // from the beginning.
            SetPlaying(false);
        }

        public void OnStopFreezing()
        {
            SetPlaying(true);
        }
    }
}
