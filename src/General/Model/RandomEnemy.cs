/*
 * Serializable settings for random spawning: rate, reload, total and a list of enemy names.
 */
using System;

namespace General.Model
{
    [Serializable]
    public class RandomEnemy
    {
        public int Rate;
        public float Reload;
        public int Total;
        public string[] Enemies;
    }
}
