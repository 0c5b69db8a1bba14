/*
 * A scene-wide singleton that fans game-flow events out to registered listeners. LevelManager's
 * level-ready signal and Referee's win, break, continue and after-continue reports each loop over
 * their own list and call the matching interface method in registration order. Listeners join
 * through the Register overloads, which need the lists that Awake creates. Those overloads must
 * therefore be called after this Awake runs. Publishers are subscribed in Start and unsubscribed
 * in OnDisable.
 */
using UnityEngine;
using InPlay.Manager;

namespace InPlay.Events.Game
{
    // Runs first: its registrants call Register in Awake/Start and it must hear LevelManager.OnLevelReady.
    [DefaultExecutionOrder(-100)]
    public class GameRelay : MonoBehaviour
    {
        /// <summary>
        /// Returned by Instance, and null until the first GameRelay reaches Awake.
        /// </summary>
        private static GameRelay instance_ = null;

        private FuList<ILevelStartListeners> levelStartListeners;
        private FuList<ILevelEndListener> levelEndListeners;
        private FuList<IContinuePlaying> continuePlayingListeners;

        private FuList<IAfterContinuePlaying> AfterContPlayingListeners;

        private FuList<IGameBreakListener> gameBreakListeners;

        public static GameRelay Instance {
            get
            {
                return instance_;
            }
        }

        void Awake()
        {
            if(instance_==null)
            {
                instance_=this;
                Initialize();
            }
            else
            {
                // The duplicate never builds its lists, so only the object returned by Instance
                // can accept registrations.
                Destroy(gameObject);
            }
        }

        private void Start()
        {
            LevelManager.OnLevelReady +=LevelManager_OnLevelReady;
            Referee.ContinuePlayingReport += ContinuePlaying;
            Referee.AfterContinuePlayingReport += AfterUsingPotion;
            // Referee's win report is routed to the level-end listeners, so ILevelEndListener
            // hears wins only and breaks go to their own list.
            Referee.GameWinReport += LevelManager_OnGameWin;
            Referee.GameBreakReport += LevelManager_OnGameBreak;
        }

        
        void OnDisable()
        {
            LevelManager.OnLevelReady -=LevelManager_OnLevelReady;
            Referee.ContinuePlayingReport -= ContinuePlaying;
            Referee.AfterContinuePlayingReport -= AfterUsingPotion;
            Referee.GameWinReport -= LevelManager_OnGameWin;
            Referee.GameBreakReport -= LevelManager_OnGameBreak;
        }
        
        void Initialize()
        {
            levelStartListeners=new FuList<ILevelStartListeners>(5);
            levelEndListeners=new FuList<ILevelEndListener>(5);
            continuePlayingListeners=new FuList<IContinuePlaying>(5);

            AfterContPlayingListeners=new FuList<IAfterContinuePlaying>(3);
            gameBreakListeners=new FuList<IGameBreakListener>(3);
        }

        void LevelManager_OnGameBreak()
        {
             for (int i = 0; i < gameBreakListeners.Count(); i++)
            {
                gameBreakListeners.GetElement(i).OnGameBreak();
            }
        }

        void LevelManager_OnGameWin()
        {
            for (int i = 0; i < levelEndListeners.Count(); i++)
            {
                levelEndListeners.GetElement(i).OnLevelEnd();
            }
        }

        /// <summary>
        /// Every level-start listener receives the same ILevelService that LevelManager passed in.
        /// </summary>
        void LevelManager_OnLevelReady(ILevelService levelService)
        {
            for (int i = 0; i < levelStartListeners.Count(); i++)
            {
                levelStartListeners.GetElement(i).OnLevelStart(levelService);
            }
        }

        /// <summary>
        /// Raised when play resumes; the after-continue pass below comes from a separate, later
        /// Referee report.
        /// </summary>
        void ContinuePlaying()
        {
            for (int i = 0; i < continuePlayingListeners.Count(); i++)
            {
                continuePlayingListeners.GetElement(i).OnContinuePlaying();
            }
        }

        void AfterUsingPotion()
        {
            for (int i = 0; i < AfterContPlayingListeners.Count(); i++)
            {
                AfterContPlayingListeners.GetElement(i).OnAfterContinuePlaying();
            }
        }

        /// <summary>
        /// Overloads are chosen by the argument's static type, so an argument that implements more
        /// than one of these interfaces needs a cast, or the call does not compile because it is
        /// ambiguous.
        /// </summary>
        public void Register(IGameBreakListener listener)
        {
            gameBreakListeners.Add(listener);
        }


        public void Register(ILevelStartListeners listener)
        {
            levelStartListeners.Add(listener);
        }

        public void Register(ILevelEndListener listener)
        {
            levelEndListeners.Add(listener);
        }

        public void Register(IContinuePlaying listener)
        {
            continuePlayingListeners.Add(listener);
        }

        public void Register(IAfterContinuePlaying listener)
        {
            AfterContPlayingListeners.Add(listener);
        }
    }
}
