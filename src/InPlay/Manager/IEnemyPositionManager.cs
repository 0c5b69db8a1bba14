/*
 * Supplies enemy positions: a land setup taking the incoming enemy count, a rate update, and
 * sequential or random picks, optionally per EnemyDivision.
 */
using Character.EnemyNS.Enum;
using UnityEngine;

namespace InPlay.Manager {
    public interface IEnemyPositionManager {
        Vector3[] Positions {
            get;
        }

        void SetupForLand(int incomingEnemy);

        void UpdateRatePos();

        Vector3 GetSquencePos();

        Vector3 GetRandomPos();

        Vector3 GetRandomPos(EnemyDivision divison);
    }
}
