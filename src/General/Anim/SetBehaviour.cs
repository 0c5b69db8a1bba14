using Character.EnemyNS.Enum;
using UnityEngine;

namespace General.Anim
{
    // On a state whose clip ends in another character state (e.g. back to idle): asks for that state once the
    // clip has played to its end.
    public class SetBehaviour : ClipEndBehaviour
    {
        public delegate void SetStateDelegate(StateCharacter state);
        public event SetStateDelegate OnSetState;

        [SerializeField]
        StateCharacter state;

        protected override void OnClipEnd()
        {
            if (OnSetState != null)
            {
                OnSetState(state);
            }
        }
    }
}
