/*
 * Single parameterless callback raised when a coin is taken.
 */
namespace Support.CollectableNS.Interface
{
	public interface ITakeCoin
	{
		void OnCoinTaken();
    }
}
