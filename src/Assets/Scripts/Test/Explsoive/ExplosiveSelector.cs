/*
 * A button that, when clicked, broadcasts the current level data of one serialized explosive item
 * together with a fixed target point, so that a listener can fire that explosive.
 */
using UI.ButtonNS;
using Manager;
using Support.ItemNS.Enum;
using Support.ItemNS.Model.RowData;
using UnityEngine;

namespace Assets.Scripts.Test.Explsoive
{
    class ExplosiveSelector : MyEventTrigger
    {
        public delegate void SelectExplosive(ItemLevelModel itemLevel, Vector3 target);
        public static event SelectExplosive OnSelectExplosive;

        [SerializeField] ItemName explosiveName;

        ItemLevelModel itemLevel;

        Vector3 target = new Vector3(3, -3, 0);

        protected override void Start()
        {
            // The level is read only once, in Start, with 0 as the second argument. A click before
            // Start sends a null level.
            itemLevel = GameManager.Instance.Profile.DataItem.GetCurrentItemLevel(explosiveName,0);
            base.Start();
        }

        public override void OnClikButton()
        {
            if (OnSelectExplosive != null)
            {
                 OnSelectExplosive(itemLevel, target);
            }
        }
    }
}
