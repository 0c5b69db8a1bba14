/*
 * Head handler of the helm chain: with no next handler the enemy never had a helm, so the helm
 * object is hidden; otherwise the lose animation plays.
 */
namespace Character.EnemyNS.EnemyExtendableNS
{
    public class NoHelm : ExtendableHandler
    {
        public NoHelm(ExtendableParam param)
            : base(param)
        {
        }

        public override void Handle()
        {
            if (NextHandler == null)
            {
                ExtendableControler.SetEnemyHelm(new EnemyNoHelm());
            }
            else
            {
                ExtendableControler.SetEnemyHelm(new EnemyLoseHelm());
            }
        }
    }
}
