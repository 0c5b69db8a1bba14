/*
 * Holds one design resolution in pixels as the IResolutionModel value.
 */
using UnityEngine;
using Resolution.Interfaces;
namespace Resolution
{
    public class ResolutionModel : IResolutionModel
    {
        public Vector2 Screen { get; set; }
    }
}
