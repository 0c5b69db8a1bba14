/*
 * Runs the in-game state flow. It waits for GameManager, builds a StateMachine over StateGame with
 * itself, and outside test mode spawns the playground and in-play manager prefabs before
 * subscribing to UI, gate, relay, ad and potion events. Every state change passes through
 * ChangeState, which first tells registered listeners, then sets Time.timeScale, then switches the
 * machine. The static reports (game over, win, break, continue) are what other managers such as
 * LevelManager react to.
 */
using System.Collections;
using UnityEngine;
using InPlay;
using InPlay.GateNS;
using InPlay.Listeners;
using Manager;

namespace InPlay.Manager
{
    public class Referee : MonoBehaviour, IReferee
    {
        [SerializeField]
        GameObject inPlayManager;
        [SerializeField]
        GameObject playground;
        [SerializeField]
        bool test;

        public delegate void GameReportDelegate();
        public static event GameReportDelegate GameOverReport;
        public static event GameReportDelegate GameWinReport;
        public static event GameReportDelegate GameBreakReport;
        public static event GameReportDelegate ContinuePlayingReport;
        public static event GameReportDelegate AfterContinuePlayingReport;

        int winCount;

        /// <summary>
        /// Play and Goal both count as running; fsm is assigned only after GameManager exists, so
        /// this relies on that wait having finished.
        /// </summary>
        public bool IsGameRunning
        {
            get
            {
                return fsm.State == StateGame.Play || fsm.State == StateGame.Goal;
            }
        }

        FuList<IChangeStateListener<StateGame>> changeListeners;

        /// <summary>
        /// changeListeners is created in Awake only for the instance that becomes the singleton.
        /// </summary>
        public void RegisterChangeListener(IChangeStateListener<StateGame> iChangeListener)
        {
            changeListeners.Add(iChangeListener);
        }




        #region Singleton
        private static Referee _Referee;

        public static Referee Instance
        {
            get { return _Referee; }
        }


        void Awake()
        {
            if (_Referee == null)
            {
                _Referee = this;
                changeListeners = new FuList<IChangeStateListener<StateGame>>(10);
            }
        }
        #endregion

        void OnDisable()
        {
            UI.OfferPotion.changeState -= ChangeState;
            InPlayManager.RoundOver -= OnRoundOver;
            InPlayRelay.Instance.OnReady -= BeginLevel;
            UI.ButtonNS.ButtonHandler.OnClick -= OnClick;
            Gate.OnZeroHp -= OnGameOver;
            Test.GamePlayControllerTest.OnChangeState -= ChangeState;
            Test.GamePlayControllerTest.OnGameOver -= OnGameOver;

            Ads.ContinuePlayingVideo.OnFinished -= ContinuePlaying;
            Support.PotionNS.PotionManager.OnUsePotionToContinuePlay -= ContinuePlaying;



        }
        void OnEnableEvent()
        {
            UI.OfferPotion.changeState += ChangeState;
            InPlayManager.RoundOver += OnRoundOver;
            InPlayRelay.Instance.OnReady += BeginLevel;
            UI.ButtonNS.ButtonHandler.OnClick += OnClick;
            Gate.OnZeroHp += OnGameOver;
            Test.GamePlayControllerTest.OnChangeState += ChangeState;
            Test.GamePlayControllerTest.OnGameOver += OnGameOver;

            Ads.ContinuePlayingVideo.OnFinished += ContinuePlaying;
            Support.PotionNS.PotionManager.OnUsePotionToContinuePlay += ContinuePlaying;
        }

        void Start()
        {
            StartCoroutine(WaitingGameManager());

        }
        IEnumerator WaitingGameManager()
        {
            while (GameManager.Instance == null)
            {
                yield return null;
            }

            fsm = Utility.StateMachine<StateGame>.Initialize(this);

            // Test mode jumps straight to Play without spawning prefabs or subscribing to any
            // events.
            if (test)
            {
                ChangeState(StateGame.Play);
            }
            else
            {
                // OnEnableEvent dereferences InPlayRelay.Instance, so a relay must have woken by
                // this point.
                InstantiateComponent();
                OnEnableEvent();
            }

        }

        void InstantiateComponent()
        {
            Instantiate(playground);
            Instantiate(inPlayManager);
        }
        /// <summary>
        /// Only resume, pause and option buttons change state; other button types are ignored.
        /// </summary>
        void OnClick(UI.ButtonNS.ButtonEnum type)
        {
            if (type == UI.ButtonNS.ButtonEnum.ToResume)
            {
                ChangeState(StateGame.Play);
            }
            else if (type == UI.ButtonNS.ButtonEnum.ToPause)
            {
                ChangeState(StateGame.Pause);
            }
            else if (type == UI.ButtonNS.ButtonEnum.ToOption)
            {
                ChangeState(StateGame.Setting);
            }

        }

        void BeginLevel()
        {
            // Raised by the relay's OnReady in its Start, this moves the game into Goal.
            ChangeState(StateGame.Goal);
        }

        private void OnKilledAllEnemy()
        {
            ChangeState(StateGame.End);
        }

        void OnRoundOver()
        {
            ChangeState(StateGame.End);
        }

        /// <summary>
        /// GameOverReport is raised here directly, before state listeners hear of Break.
        /// </summary>
        private void OnGameOver()
        {
            GameOver_Enter();
            ChangeState(StateGame.Break);
        }

        #region behaviour
        public void GameOver_Enter()
        {
            if (GameOverReport != null)
            {
                GameOverReport();
            }
        }

        public void End_Enter()
        {
            if (GameWinReport != null)
            {
                GameWinReport();
            }
        }
        public void Goal_Enter()
        {
        }
        public void Break_Enter()
        {
            if (GameBreakReport != null)
            {
                GameBreakReport();
            }
        }
        /// <summary>
        /// Raises the same report as Break_Enter, so break handlers cannot tell the two apart.
        /// </summary>
        public void NoEnergy_Enter()
        {
            if (GameBreakReport != null)
            {
                GameBreakReport();
            }
        }
        #endregion

        Utility.StateMachine<StateGame> fsm;
        void ChangeState(StateGame state)
        {
            // Listeners are told of the new state before the time scale and the machine change.
            for (int i = 0; i < changeListeners.Count(); i++)
            {
                changeListeners.GetElement(i).OnChangeState(state);
            }
            CheckState(state);
            fsm.ChangeState(state);
        }
        void CheckState(StateGame state)
        {
            // Any state other than Pause sets the time scale back to 1, so leaving Pause needs no
            // separate step.
            if (state == StateGame.Pause)
            {
                Pause_Enter();
            }
            else
            {
                Pause_Exit();
            }
        }

        #region Pause
        public void Pause_Enter()
        {
            Time.timeScale = 0;
        }

        public void Pause_Exit()
        {
            Time.timeScale = 1;
        }
        #endregion

        private void OnDestroy()
        {
            // Restores normal time in case the object is destroyed while paused.
            Time.timeScale = 1;
        }

        private void ContinuePlaying()
        {
            // ContinuePlayingReport handlers run before AfterContinuePlayingReport handlers, then
            // the game returns to Play.
            if (ContinuePlayingReport != null)
            {
                ContinuePlayingReport();
            }
            if (AfterContinuePlayingReport != null)
            {
                AfterContinuePlayingReport();
            }
            ChangeState(StateGame.Play);
        }
    }
}
