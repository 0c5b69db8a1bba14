using Character.EnemyNS.Interface;

namespace Support.WeaponNS.Listener {
    public interface IShotContinueListener {
        /// <summary>
        /// Exposes the current target and toggles continuous shooting at it.
        /// </summary>
        ICharacter mTransform { get; }
        /// <summary>
        /// Mtransform merupakan target tembakan
        /// </summary>
        void OnShotContinue(ICharacter mTransform, bool IsStart);
    }
}
