namespace General.Anim
{
    // On the die state: OnDone is raised once when the die clip has played to its end.
    public class DieBehaviour : ClipEndBehaviour
    {
        public delegate void DoneDelegate();
        public event DoneDelegate OnDone;

        protected override void OnClipEnd()
        {
            if (OnDone != null)
            {
                OnDone();
            }
        }
    }
}
