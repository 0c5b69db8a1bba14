namespace General.Anim
{
    // On the player's shot state: tells every listener (static event) once the shot clip has played to its end.
    public class ShotBehaviour : ClipEndBehaviour
    {
        public delegate void ShotDoneDelegate();
        public static event ShotDoneDelegate OnShotDone;

        protected override void OnClipEnd()
        {
            if (OnShotDone != null)
            {
                OnShotDone();
            }
        }
    }
}
