/*
 * Middle handler of the helm chain; acting on it shows the half helm.
 */
namespace Character.EnemyNS.EnemyExtendableNS
{
    public class HalfHelm : ExtendableHandler
    {
        public HalfHelm(ExtendableParam param)
            : base(param)
        {
        }

        public override void Handle()
        {
            ExtendableControler.SetEnemyHelm(new EnemyHalfHelm());
        }
    }
}
