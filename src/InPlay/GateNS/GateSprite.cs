/*
 * Swaps the gate's artwork. UpgradeImage reads the SpriteRenderers on child 0 (front) and child 1
 * (back) and assigns the front and back sprites that wallImage holds for the given upgrade order.
 */
using General.Data;
using UnityEngine;

namespace InPlay.GateNS
{
    public class GateSprite : MonoBehaviour,IGateSprite
    {

        #region inspector
        [SerializeField]WallImage wallImage;
        #endregion

        SpriteRenderer front;
        SpriteRenderer back;

        public void UpgradeImage(int upgradeOrder)
        {
            front=GetSpriteRenderer(0);
            back=GetSpriteRenderer(1);

            front.sprite=wallImage.GetFrontImage(upgradeOrder);
            back.sprite=wallImage.GetBackImage(upgradeOrder);

        }

        SpriteRenderer GetSpriteRenderer(int childIndex)
        {
            return transform.GetChild(childIndex).GetComponent<SpriteRenderer>();
        }
    }
}
