/*
 * Quits the application on click. Application.Quit is ignored in the Editor.
 */
using UnityEngine;

namespace UI.ButtonNS
{
    public class ExitButton: MyEventTrigger
    {
        public override void OnClikButton()
        {
            Application.Quit();
        }
    }
}
