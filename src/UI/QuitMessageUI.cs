/*
 * Runs the quit confirmation window: it opens on Escape or on a WantToQuit button, and it pauses
 * scaled time while open.
 */
using UnityEngine;

namespace UI
{
    public class QuitMessageUI : MonoBehaviour
    {

        [SerializeField] private GameObject QuitMessageWindow;

        private void OnEnable()
        {
            QuitButton.OnClickQuitBtn += OnClickQuitBtn;
        }

        private void Update()
        {
            // GetKey is true on every frame the key is held, so the request repeats, but each call
            // sets the same state.
            if (Input.GetKey(KeyCode.Escape))
            {
                RequestToQuitGame();
            }


        }

        private void OnClickQuitBtn(QuitBtn quitBtn)
        {
            if (quitBtn == QuitBtn.Yes)
            {
                // Application.Quit has no effect in the editor.
                Application.Quit();
            }
            else if (quitBtn == QuitBtn.No)
            {
                QuitMessageWindow.SetActive(false);
                // Restores the time scale that RequestToQuitGame set to 0.
                Time.timeScale = 1;
            }
            else if (quitBtn == QuitBtn.WantToQuit)
            {
                RequestToQuitGame();
            }
        }

        private void RequestToQuitGame()
        {
            QuitMessageWindow.SetActive(true);
            // A scale of 0 stops scaled time, including WaitForSeconds-based coroutines.
            Time.timeScale = 0;
        }

        private void OnDisable()
        {
            QuitButton.OnClickQuitBtn -= OnClickQuitBtn;
        }
    }
}
