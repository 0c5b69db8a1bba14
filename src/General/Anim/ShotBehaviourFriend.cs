namespace General.Anim
{
    // On an ally's shot state: tells that ally's animator listeners once the shot clip has played to its end.
    public class ShotBehaviourFriend : ClipEndBehaviour
    {
        public delegate void ShotDoneDelegate();
        public event ShotDoneDelegate OnShotDone;

        protected override void OnClipEnd()
        {
            if (OnShotDone != null)
            {
                OnShotDone();
            }
        }
    }
}
