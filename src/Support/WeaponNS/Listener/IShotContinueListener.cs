using Character.EnemyNS.Interface;

namespace Support.WeaponNS.Listener {
    public interface IShotContinueListener {
        /// <summary>
        /// Exposes the current target and toggles continuous shooting at it.
        /// </summary>
        ICharacter mTarget { get; }
        /// <summary>
        /// mTarget merupakan target tembakan
        /// </summary>
        void OnShotContinue(ICharacter mTarget, bool IsStart);
    }
}
