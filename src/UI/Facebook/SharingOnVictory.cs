/*
 * Victory share button: a successful share pays 1000 through the base and then hides this
 * GameObject, which also runs OnDisable and drops the subscription.
 */
using UI.Facebook;

namespace UI.Facebook
{

    public class SharingOnVictory : SharingUIBase
    {

        

        protected override int GetReward
        {
            get
            {
                return 1000;
            }
        }

        protected override void OnSuccessSharing()
        {
            base.OnSuccessSharing();
            this.gameObject.SetActive(false);
        }


    }
}
