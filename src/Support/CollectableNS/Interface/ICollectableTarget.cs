/*
 * Exposes the collector position as a Vector3.
 */
using UnityEngine;

namespace Support.CollectableNS.Interface {
    public interface ICollectableTarget
    {
        Vector3 CollectorPos { get; }
    }
}
