/*
 * Keeps the list of live enemies the player can target. Arrivals and ninja appearances add to it,
 * zero HP and ninja disappearances remove from it, and a level continue empties it. GetEnemies
 * returns a new array holding only those whose HeadPos.x is below
 * Resolution.PixelPerfectCamera.Right.
 */
using Character.EnemyNS.Interface;
using InPlay.Manager.ContinueLevel;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace InPlay.Manager
{
    [RequireComponent(typeof(InPlayRelay))]
    public class TargetManager : MonoBehaviour, IEnemyListener, IContinueLevelListener
    {
        [SerializeField]
        Text textEnemies;

        FuList<ICharacter> enemies;
        public ICharacter[] GetEnemies()
        {
            return enemies.Where(e => e.HeadPos.x < Resolution.PixelPerfectCamera.Right).ToArray();
        }

        void Start ()
        {
            enemies = new FuList< ICharacter>(100);
            Character.EnemyNS.EnemyNinja.OnAppear += OnNinjaAppear;
        }

        private void OnDisable()
        {
            Character.EnemyNS.EnemyNinja.OnAppear -= OnNinjaAppear;
        }

        void OnDestroy()
        {
            enemies.Clear();
            enemies = null;
        }

        void OnNinjaAppear(ICharacter iCharacter, bool appear)
        {
            // Adds only when appear is true and the enemy is not yet listed; every other case goes
            // to RemoveEnemy.
            if (appear & !enemies.Has(iCharacter))
            {
                enemies.Add(iCharacter);
            }
            else
            {
                RemoveEnemy(iCharacter);
            }
            
        }

        public void OnEnemyCome(ICharacter enemy)
        {
            // No duplicate check here, unlike OnNinjaAppear.
            enemies.Add(enemy);
        }

        public void OnEnemyZeroHP(ICharacter enemy)
        {
            RemoveEnemy(enemy);
        }

        void RemoveEnemy(ICharacter enemy)
        {
            enemies = GetWithRemove(enemies, enemy);

        }

        /// <summary>
        /// Edits the given list in place and returns that same list. It matches by InstanceID and
        /// removes only the first match, so an enemy added twice needs two removals.
        /// </summary>
        FuList<ICharacter> GetWithRemove(FuList<ICharacter> list, ICharacter removed)
        {
            FuList<ICharacter> result = list;
            for (int i = 0; i < result.Count(); i++)
            {
                if (result.GetElement(i).InstanceID == removed.InstanceID)
                {
                    result.Remove(i);
                    break;
                }
            }
            return result;
        }


        public void OnContinueLevel()
        {
            enemies.Clear();
        }
    }
}
