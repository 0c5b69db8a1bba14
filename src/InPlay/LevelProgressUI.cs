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
		private IProgressBar ile;
		private float totalKill;

        void Awake()
        {
            GameRelay.Instance.Register(this);
        }

        void Start()
        {
            ile=GetComponent<IProgressBar>();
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
            ile.UpdateImage(totalKill);
        }

        public void OnLevelStart(ILevelService service)
        {
            totalKill=0;
            ile.ResetImage(service.TotalEnemyInLevel,0);
        }
	}
}
