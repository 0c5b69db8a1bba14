/*
 * Holds two tables of horizontal scroll positions on a 0 to 1 scale, which MapScrollView writes
 * into a ScrollRect's horizontalNormalizedPosition. One table maps a stage and level pair to the
 * spot where the map should rest. The other lists five episode start positions in ascending order,
 * which the arrow buttons use as snap points. Both are readonly instance fields filled by
 * initializers, so each derived component gets its own copy, and no shown code writes to either
 * one after construction.
 */
using System.Collections.Generic;
using StageNS.Enum;
using UnityEngine;

namespace UI.Maps
{
    /// <summary>
    /// Carries only data and defines no Unity callbacks, so it does nothing when attached on its
    /// own. MapScrollView inherits from it and reads both tables through protected access.
    /// </summary>
    public class MapContentPos : MonoBehaviour
    {
        /// <summary>
        /// Keyed first by stage and then by level. A pair with no entry throws
        /// KeyNotFoundException, which MapScrollView.Init catches and turns into position 0. The
        /// values never fall from one entry to the next across the whole table, so stage order
        /// matches left-to-right order on the map. First runs from 0 to 0.169 and Fifth ends at 1,
        /// the right edge. Levels inside a stage step by about 0.01, and there is a larger gap
        /// before the next stage, for example 0.169 for First Eighteen to 0.209 for Second One.
        /// </summary>
        protected readonly IDictionary<StageEnum, IDictionary<LevelEnum, decimal>> LevelPos
            = new Dictionary<StageEnum, IDictionary<LevelEnum, decimal>>
            {
                {StageEnum.First,
                    new Dictionary<LevelEnum, decimal>
                    {
                        {LevelEnum.One, new decimal(0.000)},
                        {LevelEnum.Two, new decimal(0.000)},
                        {LevelEnum.Three, new decimal(0.015)},
                        {LevelEnum.Four, new decimal(0.025)},
                        {LevelEnum.Five, new decimal(0.035)},
                        {LevelEnum.Six, new decimal(0.045)},
                        {LevelEnum.Seven, new decimal(0.055)},
                        {LevelEnum.Eight, new decimal(0.065)},
                        {LevelEnum.Nine, new decimal(0.075)},
                        {LevelEnum.Ten, new decimal(0.085)},
                        {LevelEnum.Eleven, new decimal(0.095)},
                        {LevelEnum.Twelve, new decimal(0.105)},
                        {LevelEnum.Thirteen, new decimal(0.119)},
                        {LevelEnum.Fourteen, new decimal(0.129)},
                        {LevelEnum.Fifteen, new decimal(0.139)},
                        {LevelEnum.Sixteen, new decimal(0.149)},
                        {LevelEnum.Seventeen, new decimal(0.159)},
                        {LevelEnum.Eighteen, new decimal(0.169)}
                    }
                },
                {StageEnum.Second,
                    new Dictionary<LevelEnum, decimal>
                    {
                        {LevelEnum.One, new decimal(0.209)},
                        {LevelEnum.Two, new decimal(0.219)},
                        {LevelEnum.Three, new decimal(0.226)},
                        {LevelEnum.Four, new decimal(0.236)},
                        {LevelEnum.Five, new decimal(0.246)},
                        {LevelEnum.Six, new decimal(0.256)},
                        {LevelEnum.Seven, new decimal(0.266)},
                        {LevelEnum.Eight, new decimal(0.276)},
                        {LevelEnum.Nine, new decimal(0.286)},
                        {LevelEnum.Ten, new decimal(0.296)},
                        {LevelEnum.Eleven, new decimal(0.308)},
                        {LevelEnum.Twelve, new decimal(0.318)},
                        {LevelEnum.Thirteen, new decimal(0.328)},
                        {LevelEnum.Fourteen, new decimal(0.338)},
                        {LevelEnum.Fifteen, new decimal(0.348)},
                        {LevelEnum.Sixteen, new decimal(0.358)},
                        {LevelEnum.Seventeen, new decimal(0.368)},
                        {LevelEnum.Eighteen, new decimal(0.378)}
                    }
                },
                {StageEnum.Third,
                    new Dictionary<LevelEnum, decimal>
                    {
                        {LevelEnum.One, new decimal(0.418)},
                        {LevelEnum.Two, new decimal(0.428)},
                        {LevelEnum.Three, new decimal(0.438)},
                        {LevelEnum.Four, new decimal(0.448)},
                        {LevelEnum.Five, new decimal(0.458)},
                        {LevelEnum.Six, new decimal(0.468)},
                        {LevelEnum.Seven, new decimal(0.478)},
                        {LevelEnum.Eight, new decimal(0.488)},
                        {LevelEnum.Nine, new decimal(0.498)},
                        {LevelEnum.Ten, new decimal(0.508)},
                        {LevelEnum.Eleven, new decimal(0.518)},
                        {LevelEnum.Twelve, new decimal(0.528)},
                        {LevelEnum.Thirteen, new decimal(0.538)},
                        {LevelEnum.Fourteen, new decimal(0.550)},
                        {LevelEnum.Fifteen, new decimal(0.560)},
                        {LevelEnum.Sixteen, new decimal(0.570)},
                        {LevelEnum.Seventeen, new decimal(0.580)},
                        {LevelEnum.Eighteen, new decimal(0.590)}
                    }
                },
                { StageEnum.Fourth,
                    new Dictionary<LevelEnum, decimal>
                    {
                        {LevelEnum.One, new decimal(0.630)},
                        {LevelEnum.Two, new decimal(0.640)},
                        {LevelEnum.Three, new decimal(0.650)},
                        {LevelEnum.Four, new decimal(0.660)},
                        {LevelEnum.Five, new decimal(0.670)},
                        {LevelEnum.Six, new decimal(0.680)},
                        {LevelEnum.Seven, new decimal(0.690)},
                        {LevelEnum.Eight, new decimal(0.700)},
                        {LevelEnum.Nine, new decimal(0.710)},
                        {LevelEnum.Ten, new decimal(0.720)},
                        {LevelEnum.Eleven, new decimal(0.730)},
                        {LevelEnum.Twelve, new decimal(0.740)},
                        {LevelEnum.Thirteen, new decimal(0.750)},
                        {LevelEnum.Fourteen, new decimal(0.760)},
                        {LevelEnum.Fifteen, new decimal(0.772)},
                        {LevelEnum.Sixteen, new decimal(0.783)},
                        {LevelEnum.Seventeen, new decimal(0.793)},
                        {LevelEnum.Eighteen, new decimal(0.809)}
                    }
                },
                { StageEnum.Fifth,
                    new Dictionary<LevelEnum, decimal>
                    {
                        {LevelEnum.One, new decimal(0.843)},
                        {LevelEnum.Two, new decimal(0.853)},
                        {LevelEnum.Three, new decimal(0.863)},
                        {LevelEnum.Four, new decimal(0.873)},
                        {LevelEnum.Five, new decimal(0.883)},
                        {LevelEnum.Six, new decimal(0.893)},
                        {LevelEnum.Seven, new decimal(0.903)},
                        {LevelEnum.Eight, new decimal(0.913)},
                        {LevelEnum.Nine, new decimal(0.923)},
                        {LevelEnum.Ten, new decimal(0.933)},
                        {LevelEnum.Eleven, new decimal(0.943)},
                        {LevelEnum.Twelve, new decimal(0.953)},
                        {LevelEnum.Thirteen, new decimal(0.963)},
                        {LevelEnum.Fourteen, new decimal(0.973)},
                        {LevelEnum.Fifteen, new decimal(0.983)},
                        {LevelEnum.Sixteen, new decimal(0.993)},
                        {LevelEnum.Seventeen, new decimal(0.993)},
                        {LevelEnum.Eighteen, new decimal(01)}
                    }
                }
            };

        /// <summary>
        /// Five ascending snap points for the arrow buttons. Each lies within 0.004 of the One
        /// entry of the stage with the same index, for example 0.210 against 0.209 for Second One.
        /// GetEpisodeContentPos picks from this list: for Next it takes the first entry above the
        /// current position, and for Prev it takes the entry just before the first one at or above
        /// it. ButtonView treats index 0 and index 4 (0.844) as the two ends of the map.
        /// </summary>
        protected readonly decimal[] EpisodePos =
            {
                new decimal(0),
                new decimal(0.210),
                new decimal(0.422),
                new decimal(0.633),
                new decimal(0.844)
            };
    }
}
