/*
 * Serializable data holder that pairs a bonus amount with a total gift count.
 */
using System;

namespace General.Model
{
    [Serializable]
    public class BonusModel
    {
        public int Bonus;
        public int TotalGift;
    }
}
