/*
 * Starts collection automatically. Five seconds after Start, and again after each pool Restart, it
 * calls OnStartCollect on the IAutomaticCollect component on this object.
 */
using System.Collections;
using General.Pool;
using Support.CollectableNS.Interface;
using UnityEngine;

namespace Support.CollectableNS{
[RequireComponent(typeof(IAutomaticCollect))]
public class AutomaticCollect : MonoBehaviour, IRecycle
{
    const float waitToCollect = 5f;
    IAutomaticCollect automaticCollect;
    void Start()
    {
        automaticCollect = GetComponent<IAutomaticCollect>();
        StartCoroutine(Collect());
    }

    IEnumerator Collect(){

            yield return new WaitForSeconds(waitToCollect);
            automaticCollect.OnStartCollect();
    }

    public void Restart()
    {
            // A wait still in progress is not stopped, so two Restarts within five seconds
            // schedule two collections.
            StartCoroutine(Collect());
    }

    public void Shutdown()
    {}
}
}
