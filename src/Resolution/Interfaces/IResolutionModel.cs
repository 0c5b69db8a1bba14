/*
 * Exposes a screen size as a Vector2.
 */
using UnityEngine;

namespace Resolution.Interfaces {
    public interface IResolutionModel
    {
        Vector2 Screen { get; }
    }
}
