/*
 * Two level animation states: Idle, the default, and Shake.
 */
namespace UI.Maps.Level {
    public enum LevelAnimEnum {
        Idle,
        Shake
    }
}
