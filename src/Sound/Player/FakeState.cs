/*
 * Two values, scene and gamePlay; scene is zero and therefore the default.
 */
namespace Sound.Player
{
    public enum FakeState
    {
        scene,
        gamePlay
    }
}
