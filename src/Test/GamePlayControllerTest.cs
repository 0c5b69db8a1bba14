/*
 * Waits delayTime seconds after Start and then raises OnGameOver once, if anything is subscribed,
 * so game-over listeners can be exercised.
 */
using System.Collections;
using UnityEngine;
using InPlay.Manager;
namespace Test
{
    public class GamePlayControllerTest : MonoBehaviour
    {
        public delegate void ChangeState(StateGame state);
        public static event ChangeState OnChangeState;

        public delegate void GameOverDelegate();
        public static event GameOverDelegate OnGameOver;

        [SerializeField] StateGame stateGame = StateGame.GameOver;
        /// <summary>
        /// A delay of 0 still waits one frame before the event is raised.
        /// </summary>
        [SerializeField] float delayTime = 1;
        void Start()
        {
            StartCoroutine(ChangeStateTest());
        }

        IEnumerator ChangeStateTest()
        {
            yield return new WaitForSeconds(delayTime);

            if (OnGameOver != null)
                    OnGameOver();
        }
    }
}
