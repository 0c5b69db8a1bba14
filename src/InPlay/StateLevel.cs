/*
 * Level and wave phases, numbered in declaration order.
 */
namespace InPlay {

    public enum StateLevel {
        WaveStart,
        WaveComplete,
        LevelStart,
        LevelEnd,
        OnTheWave
    }
}
