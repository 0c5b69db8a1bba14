/*
 * A player animation that attaches to the ammo and shot managers when its events are enabled and
 * detaches from both when they are disabled.
 */
namespace Character.PlayerNS
{
    public class BurnerAnimation : PlayerAnimationBase
    {
        protected override void OnEnableEvent()
        {
            SetAmmoManager();
            SetShotManager();
        }

        protected override void OnDisableEvent()
        {
            DisableAmmoManager();
            DisableShotManager();
        }
    }
}
