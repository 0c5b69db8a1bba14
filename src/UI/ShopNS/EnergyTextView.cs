using Support.Energy;
using UnityEngine;

namespace UI.ShopNS
{
    public class EnergyTextView : TextView
    {
        #region Unity Built-in
        /// <summary>
        /// Shows the current energy at start, then follows every OnSetEnergy update while enabled.
        /// </summary>
        protected override void Start()
        {
            base.Start();
            ViewText(EnergyManagerProxy.Instance.GetTotalEnergy());
        }

        private void OnEnable()
        {
            EnergyManager.OnSetEnergy += ViewText;
        }

        private void OnDisable()
        {
            EnergyManager.OnSetEnergy -= ViewText;
        }
        #endregion Unity Built-in
    }
}
