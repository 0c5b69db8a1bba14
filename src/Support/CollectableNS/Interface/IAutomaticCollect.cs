/*
 * Single parameterless call that starts an automatic collection.
 */
namespace Support.CollectableNS.Interface
{
	public interface IAutomaticCollect
	{
		void OnStartCollect();
    }

}
