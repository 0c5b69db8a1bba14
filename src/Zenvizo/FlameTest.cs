/*
 * Pulses a set of particle systems. Awake stops them all, and then a loop plays them for PlayTime
 * seconds and pauses for one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Zenvizo
{
    public class FlameTest : MonoBehaviour
    {
        [SerializeField] private ParticleSystem[] Pss;
        [SerializeField] private Transform Target;
        LineRenderer lr;
        [SerializeField] private float PlayTime = 0.5f;

        void Awake()
        {
            // Stopping before the loop starts means that systems set to play on awake also begin
            // from the stopped state.
            StopParticle();
            StartCoroutine(Run());
        }

        IEnumerator Run()
        {
            while (true)
            {
                PlayParticle();
                yield return new WaitForSeconds(PlayTime);
                StopParticle();
                yield return new WaitForSeconds(1f);
            }

        }

        void StopParticle()
        {
            for (int i = 0; i < Pss.Length; i++)
            {
                // Stop halts emission but lets live particles finish, so each burst fades out
                // rather than vanishing.
                Pss[i].Stop();            
            }
           
        }

        void PlayParticle()
        {
            for (int i = 0; i < Pss.Length; i++)
            {
                Pss[i].Play();
            }
            
        }

        void Update()
        {

          
        }

    }
}
