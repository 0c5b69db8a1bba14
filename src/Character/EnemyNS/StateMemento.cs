using Character.EnemyNS.Enum;
namespace Character.EnemyNS
{
    /// <summary>
    /// Records the current state and the one before it, ignoring repeats.
    /// </summary>
    class StateMemento
    {
        public StateCharacter Current;
        public StateCharacter Previous;


        public void Save(StateCharacter current)
        {
            // Saving the same state twice is ignored, so Previous keeps the last different state.
            if (current == Current)
                return;
            Previous = Current;
            Current = current;

        }

    }
}
