/*
 * Holds the resource an enemy yields and a possible fixed bonus of 10, both rolled once at
 * construction.
 */
using UnityEngine;

namespace Character.EnemyNS
{
    public class EnemyResource
    {
        const int BonusValue = 10;

        public EnemyResource(int resource, float BonusProbability)
        {
            SetResource(resource);
            SetBonus(BonusProbability);
        }

        public int Resource { get; private set; }
        public int Bonus { get; private set; }


        private void SetBonus(float BonusProbability)
        {
            // Random.value lies in 0 to 1 inclusive, so a probability of 1 always grants the
            // bonus.
            Bonus = Random.value <= BonusProbability ? BonusValue : 0;
        }

        private void SetResource(int resource)
        {
            float quarterResource = Mathf.Ceil(resource * .25f);
            // After the player has ever won, only a quarter is given, rounded up. For example, 10
            // becomes ceil(2.5) = 3.
            Resource = InPlay.Manager.InPlayCenter.Instance.HasEverWin ? (int)quarterResource : resource;
        }

        public void DestroyResource()
        {
            Resource = 0;
        }
    }
}
