/*
 * On click, opens a store page. Its address comes from link, which formats a fixed package id into
 * a URL template.
 */
using UnityEngine;
using UnityEngine.Android;

namespace UI.ButtonNS
{
    public class RateUsButton : MyEventTrigger
    {


        public override void OnClikButton()
        {
            Application.OpenURL(link);
        }

        internal static string link
        {
            get
            {
                return string.Format("https://play.google.com/store/apps/details?id={0}", "com.TelverioStudio.ZombieLegend");
            }
        }
    }
}
