using InPlay.Events.Game;
using UnityEngine;
using UI.HUD;
using Character.EnemyNS;
using InPlay.Manager;

namespace InPlay
{
    /// <summary>
    /// Level progress UI should appears on those levels where enemies are things to be killed.
    /// Don't use in free open world mode.
    /// </summary>
    public class LevelProgressUI : MonoBehaviour,ILevelStartListeners
	{
		private IProgressBar progressBar;
		private float totalKill;

        /// <summary>
        /// Registering in Awake relies on GameRelay's earlier execution order having set Instance.
        /// </summary>
        void Awake()
        {
            GameRelay.Instance.Register(this);
        }

        /// <summary>
        /// Counting starts here. Any kills counted before OnLevelStart are cleared when the level
        /// starts.
        /// </summary>
        void Start()
        {
            progressBar=GetComponent<IProgressBar>();
			totalKill=0;
            Enemy.OnEnemyKilled +=OnEnemyKilled;
        }
        void OnDisable()
        {
            Enemy.OnEnemyKilled -=OnEnemyKilled;
        }

        void OnEnemyKilled()
        {
            totalKill++;
            progressBar.UpdateImage(totalKill);
        }

        /// <summary>
        /// Sets the bar's target to the level's enemy count. With 30 enemies, each kill moves it
        /// one thirtieth.
        /// </summary>
        public void OnLevelStart(ILevelService service)
        {
            totalKill=0;
            progressBar.ResetImage(service.TotalEnemyInLevel,0);
        }
	}
}
