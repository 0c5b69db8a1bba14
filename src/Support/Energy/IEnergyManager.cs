/*
 * Read-only energy total and a flag for whether energy is full.
 */
namespace Support.Energy {
    public interface IEnergyManager {
        int TotalEnergy { get; }

        bool IsEnergyFull { get; }
    }
}
