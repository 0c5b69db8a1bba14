/*
 * Last handler of the helm chain; acting on it shows the full helm.
 */
namespace Character.EnemyNS.EnemyExtendableNS
{
    public class FullHelm : ExtendableHandler
    {
        public FullHelm(ExtendableParam param)
            : base(param)
        {
        }

        public override void Handle()
        {
            ExtendableControler.SetEnemyHelm(new EnemyFullHelm());
        }
    }
}
