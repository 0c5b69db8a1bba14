/*
 * Start and finish callbacks around a collection.
 */
namespace Support.CollectableNS.Interface {
    public interface ICollectableListener
    {
		void OnStartCollect();

		void OnFinishCollect();
    }
}
