/*
 * Applies shock damage through the shared damage base, then tells every IShockListener_Internal on
 * the object that a shock started; OnShockedStop only sends the stop signal.
 */
using Character.EnemyNS.Interface;
namespace Character.EnemyNS.EnemyAttackedNS
{
    public class EnemyGetShockListener : EnemyGetDamageBase, IShockListener
    {
        IShockListener_Internal[] listeners;

        protected override void Awake()
        {
            base.Awake();
            listeners = GetComponents<IShockListener_Internal>();
        }
        public void OnShocked(float damage)
        {

            // Damage goes in before the listeners hear of the shock.
            OnGetDamage(damage);

            if (object.ReferenceEquals(listeners, null)) return;
            for (int i = 0; i < listeners.Length; i++)
            {
                listeners[i].OnStartShocked();
            }
        }

        public void OnShockedStop()
        {
            if (object.ReferenceEquals(listeners, null)) return;
            for (int i = 0; i < listeners.Length; i++)
            {
                listeners[i].OnStopShocked();
            }
        }

    }
}
