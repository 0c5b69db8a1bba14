/*
 * On click, raises the static OnPotionUse event with the PotionUse set in the Inspector, so
 * listeners can apply it. With no subscribers, the click does nothing.
 */
using Support.PotionNS;
using UnityEngine;

namespace UI.ButtonNS 
{
    public class PotionUseButton : MyEventTrigger 
    {
        [SerializeField]
        PotionUse potionUse;
        public delegate void UsePotionDelegate(PotionUse potionUse);
        public static event UsePotionDelegate OnPotionUse;

        public override void OnClikButton()
        {
            if(!ReferenceEquals(OnPotionUse,null))
            {
                OnPotionUse(potionUse);
            }
        }
    }
}
