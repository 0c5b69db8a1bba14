/*
 * Picks the preset design resolution nearest to a given screen size. The constructor fills the
 * preset table and then searches it, so Result is ready as soon as construction ends. FindClosest
 * scans presets in table order by straight-line distance and keeps the nearest one.
 */
using Resolution.Interfaces;
using System.Linq;
using UnityEngine;

namespace Resolution
{
    public class ResolutionFactory
    {

        public ResolutionFactory(Vector2 targetResolution)
        {
            this.targetResolution = targetResolution;
            InitResolution();

            Result =  FindClosest();
        }

        public IResolutionModel Result { get; private set; }

        private ResolutionModel[] Resolutions { get; set; }
        
        private Vector2 targetResolution { get; set; }

        /// <summary>
        /// Five presets fill indices 0 to 4 in ascending width; slots 5 and 6 stay null.
        /// </summary>
        void InitResolution()
        {
            Resolutions = new ResolutionModel[7] ;
            Resolutions[0] = new ResolutionModel() { Screen = new Vector2(800, 480) };
            Resolutions[1] = new ResolutionModel() { Screen = new Vector2(960, 640) };
            Resolutions[2] = new ResolutionModel() { Screen = new Vector2(1136, 640) };
            Resolutions[3] = new ResolutionModel() { Screen = new Vector2(1280, 720) };
            Resolutions[4] = new ResolutionModel() { Screen = new Vector2(1920, 1080) };

            Resolutions.OrderBy(x => x.Screen.x);

        
        }
    
        /// <summary>
        /// Example: target 1366x768 gives distances about 635, 426, 263 and 98 for the first four
        /// presets; 1920x1080 is about 636, which exceeds 98, so the scan breaks and 1280x720 is
        /// returned.
        /// </summary>
        ResolutionModel FindClosest()
        {
            var shortestDistance = float.PositiveInfinity;

            var closestMatch = 0;
        
            for (var i = 0; i < Resolutions.Length; i++)
            {

                // Null slots are skipped rather than measured.
                if(ReferenceEquals( Resolutions[i] , null)) continue;
            
                var distance = Vector2.Distance(targetResolution, Resolutions[i].Screen);

                // Strictly smaller replaces the best, so on a tie the earlier preset wins.
                if (shortestDistance > distance)
                {
                    shortestDistance = distance;
                    closestMatch = i;
                }
                else if (shortestDistance < distance)
                {
                    break;
                }
            }

            // If no entry was measured, index 0 is returned.
            return Resolutions[closestMatch];
        
        }
    }
}
