/*
 * Computes spawn points at the camera's right edge. These are a grid of land slots between a
 * screen-derived height and the camera bottom, three fly slots from a screen-derived height down
 * to zero, and jittered spots around a given position. The first Awake sets the singleton and
 * builds both sets, with a land grid sized for 4. SetupForLand can rebuild the land grid later.
 * GetSquencePos walks the rows of one slot column, and UpdateRatePos moves to the next column and
 * back to the first row, so a caller alternates bursts of the first with one call of the second.
 */
using System.Collections.Generic;
using UnityEngine;

namespace InPlay.Manager
{
    public class EnemyPositionManager : MonoBehaviour, IEnemyPositionManager
    {
        #region for land characters
        Vector3[] positionsForLand;
        float maxYforLand;
        float minYForLand;
        #endregion

        #region fly characters
        float startX;
        int currentIndex;
        Vector3[] possitionsForFly;
        float maxYForFly;
        float minYForFly;
        #endregion

        #region singleton

        private static EnemyPositionManager mInstance = null;

        public static EnemyPositionManager Instance
        {
            get
            {
                return mInstance;
            }
        }

        void Awake()
        {
            // Later instances are neither assigned nor destroyed; Instance keeps returning the
            // first.
            if (mInstance == null)
            {
                FirstInit();
                mInstance = this;
            }
        }

        void SetupForFly()
        {
            possitionsForFly = new Vector3[3];
            // Three slots spread evenly from maxYForFly down to 0. For example, a maximum of 3
            // gives y values 3, 1.5 and 0.
            float stepY = (minYForFly - maxYForFly) / (possitionsForFly.Length - 1);
            for (int i = 0; i < possitionsForFly.Length; i++)
            {
                // The two-argument constructor gives z = 0.
                possitionsForFly[i] = new Vector3(startX, maxYForFly + (i * stepY));
            }
        }

        #endregion

        const float maxHeigthPercentageForLand = 0.00212f;

        const float maxHeightPercentageForFly = 0.00351f;

        void FirstInit()
        {
            float screenH = Resolution.ResolutionManager.Instance.Result.Screen.y;
            // The land top sits below the screen centre because the screen height is negated.
            maxYforLand = -screenH * maxHeigthPercentageForLand;
            minYForLand = Resolution.PixelPerfectCamera.Bottom;
            maxYForFly = screenH * maxHeightPercentageForFly;
            minYForFly = 0f;
            startX = Resolution.PixelPerfectCamera.Right;
            // Both setups depend on startX and the bounds set above, so they must run after them.
            SetupForLand(4);
            SetupForFly();
        }

        public Vector3 GetEnemyForTonkPos(Vector3 tonkPos)
        {
            // Random offsets in converted units. The vertical result is then clamped into the land
            // band.
            float x = Utility.ValueConverter.GetHorizontalValue(Random.Range(-0.7f, 0.7f));
            float y = Utility.ValueConverter.GetVerticalValue(Random.Range(-0.5f, 0.5f));
            y = tonkPos.y + y > maxYforLand ? maxYforLand : tonkPos.y + y;
            y = y < minYForLand ? minYForLand : y;
            // The x offset is not clamped, and z stays the same as the given position's z.
            return new Vector3(tonkPos.x + x, y, tonkPos.z);
        }

        public Vector3[] Positions { get { return positionsForLand; } }

        IDictionary<int, Vector3[]> landPos = new Dictionary<int, Vector3[]>();
        const int minumunRate = 3;
        int totalRate;

        int totalRatePos;

        public void SetupForLand(int incomingEnemy)
        {
            landPos.Clear();
            // Rows and slots per row: 2 incoming enemies give 3×3 = 9 slots, 4 give 4×2 = 8, and 5
            // give 5×2 = 10. There are always at least 6 slots, so the divisor below is never
            // zero.
            totalRate = (incomingEnemy <= minumunRate) ? minumunRate : incomingEnemy;
            totalRatePos = (incomingEnemy <= minumunRate) ? minumunRate : 2;
            int totalEnemy = totalRate * totalRatePos;
            // The first slot sits at maxYforLand and the last at minYForLand, with even steps
            // between them.
            float stepY = (minYForLand - maxYforLand) / (totalEnemy - 1);
            int indexRate = 0;
            int indexRatePos = 0;

            Vector3[] row = new Vector3[totalRatePos];
            positionsForLand = new Vector3[totalEnemy];
            for (int i = 0; i < totalEnemy; i++)
            {
                Vector2 pos = new Vector2(startX, maxYforLand + (i * stepY));
                // Each slot is pushed up to 1.5 units right of the edge, so rows don't line up
                // exactly.
                float randomX = pos.x + Random.Range(0, 1.5f);
                // z is copied from y, so depth follows height.
                row[indexRatePos] = new Vector3(randomX, pos.y, pos.y);
                positionsForLand[i] = row[indexRatePos];
                indexRatePos++;
                if (indexRatePos == totalRatePos)
                {
                    landPos.Add(indexRate, row);
                    indexRate++;
                    indexRatePos = 0;
                    // A fresh array is allocated so that rows already stored in landPos are not
                    // overwritten.
                    row = new Vector3[totalEnemy];
                }
            }
            // Rebuilding the grid restarts the sequence at row 0, column 0.
            currentRateIndex = 0;
            currentRatePosIndex = 0;
        }

        /// <summary>
        /// Cycles through the flat slot list and wraps to 0. The returned Vector2 drops z.
        /// </summary>
        public Vector2 GetSquencePos_()
        {
            if (currentIndex >= positionsForLand.Length)
            {
                currentIndex = 0;
            }
            Vector2 pos = positionsForLand[currentIndex];
            currentIndex++;
            return pos;
        }

        const int maxRate = 4;

        int currentRateIndex;
        int currentRatePosIndex;

        public Vector3 GetSquencePos()
        {
            // Only the row index advances here and wraps at totalRate. For example, with 3 rows it
            // gives 0, 1, 2, 0 while the column stays fixed.
            Vector3[] row = landPos[currentRateIndex];
            Vector3 pos = row[currentRatePosIndex];
            currentRateIndex++;
            if (currentRateIndex == totalRate)
            {
                currentRateIndex = 0;
            }
            return pos;
        }

        public Vector3 GetRandomPos()
        {
            // Picks a uniform random row and slot from the grid. The integer Random.Range excludes
            // its upper bound.
            int row = Random.Range(0, totalRate);
            int slot = Random.Range(0, totalRatePos);
            return landPos[row][slot];
        }

        public Vector3 GetRandomPos(Character.EnemyNS.Enum.EnemyDivision division)
        {
            if (division == Character.EnemyNS.Enum.EnemyDivision.Fly)
            {
                return possitionsForFly[Random.Range(0, possitionsForFly.Length)];
            }
            // Any division other than Fly uses the flat land list.
            return positionsForLand[Random.Range(0, positionsForLand.Length)];
        }

        public void UpdateRatePos()
        {
            currentRateIndex = 0;
            currentRatePosIndex++;
            if (currentRatePosIndex == totalRatePos)
            {
                currentRatePosIndex = 0;
            }
        }
    }
}
