/*
 * Makes a collectable bob upward from where it was placed, in hops that shrink until the amplitude
 * reaches zero or below. Collection stops the bounce through OnStartCollect, and a pool Restart
 * begins a new bounce from the current position.
 */
using System.Collections;
using System.Collections.Generic;
using General.Pool;
using Support.CollectableNS.Interface;
using UnityEngine;

namespace Support.CollectableNS{
public class Bounce : MonoBehaviour, ICollectableListener, IRecycle
{
    const int amplitudo = 3;
    Vector3 originalPos;

    float Amplitudo;
    void Start()
    {
            
            StartToBounce();
    }

    private void StartToBounce()
    {
            originalPos = transform.position;
            
            Amplitudo = Utility.ValueConverter.GetVerticalValue(amplitudo);
            StartCoroutine(BouncingEnumerator());

            transform.position = Utility.Physic2dOrder.ChangeZ(this.gameObject);

    }

    IEnumerator BouncingEnumerator(){

            // The angle starts at 0.45 radians and grows by a converted 0.15 every frame.
            float angle = 45f/ 100;
            while (Amplitudo > 0)
            {
            Vector3 coinPos = transform.position;
            // Only y changes, to originalPos.y plus |Amplitudo·sin(angle)|, so the object never
            // dips below its starting height.
            transform.position = new Vector3(coinPos.x, GetYPos(angle) + originalPos.y,coinPos.z);
            angle += Utility.ValueConverter.GetVerticalValue(15f/100);
            yield return null;
            }

    }

    float GetYPos(float angle){

            float output = Amplitudo * Mathf.Sin(angle);

            // Each frame that falls in the negative half of the sine is folded into a hop and
            // takes a converted 0.098 off the amplitude. The loss per hop therefore depends on how
            // many frames that half spans.
            if(output < 0){
                    output = Mathf.Abs(output);

                    Amplitudo -= Utility.ValueConverter.GetVerticalValue(9.8f / 100);
            }

            return output;
    }

    public void OnStartCollect()
    {
            // Ends the bounce loop so that it doesn't fight the move toward the collector.
            StopAllCoroutines();
    }

    public void OnFinishCollect()
    {}

    public void Restart()
    {
            StartToBounce();
    }

    public void Shutdown()
    {}
}
}
