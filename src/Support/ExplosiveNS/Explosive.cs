/*
 * Removes the explosive through GameObjectUtil when the level is continued, so no thrown item
 * stays in the resumed play.
 */
using General.Pool;
using InPlay.Manager.ContinueLevel;
using Support.ItemNS;
using UnityEngine;
using Utility;

namespace Support.ExplosiveNS
{
    class Explosive : MonoBehaviour, IContinueLevelListener
    {
        #region IContinueListener
        public void OnContinueLevel()
        {
            GameObjectUtil.Instance.Destroy(this.gameObject);
        }

        #endregion
    }
}
