/*
 * Game state values delivered to IChangeStateListener<StateGame> listeners registered through
 * IReferee.
 */
namespace InPlay.Manager
{
    public enum StateGame
    {
        Play,
        Pause,
        Setting,
        Goal,
        End,
        Restart,
        GameOver,
        Break,
        BuyPotion,
        NoEnergy,
        purchaserMessage,
    }
}
