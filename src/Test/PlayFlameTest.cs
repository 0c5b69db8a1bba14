/*
 * Drives a flamethrower test. Every BurningTime seconds it asks FlameThrowerSpawnerTest for a
 * target, burns it, turns toward it, and plays its two particle systems and its sound. Awake stops
 * everything first, so the effects only start once a target exists. The object needs an
 * AudioSource on itself.
 */
using Zenvizo;
using System.Collections;
using UnityEngine;

namespace Test
{
    public class PlayFlameTest : MonoBehaviour
    {
        [SerializeField] ParticleSystem MainParticle;
        [SerializeField] ParticleSystem Childparticle;
        [SerializeField] float BurningTime;
        [SerializeField] float ExchaustedTime;

        AudioSource As;
        private void Awake()
        {
            As = GetComponent<AudioSource>();
            Stop();
        }

        void Start()
        {
            StartCoroutine(BurnTargets());
        }

        void Stop()
        {
            MainParticle.Stop();
            Childparticle.Stop();
            As.Stop();
        }

        void Play()
        {
            MainParticle.Play();
            Childparticle.Play();
            As.Play();
        }

        IEnumerator BurnTargets()
        {
            while (true)
            {
              Transform target  = FlameThrowerSpawnerTest.Instance.GetTarget();
                if (target != null)
                {
                    target.GetComponent<FlameTargetTest>().OnFlame(10);
                    // The start speed equals the distance, so particles travel about that many
                    // units in their first second; a target 4 units away gives a speed of 4.
                    float speed = Vector2.Distance(this.transform.position, target.position);
                    this.transform .RotateFu(target.position,10000);
                    SetSpeed(speed);
                    Play();
                }
                else
                {
                    // Without a target only the main particles stop; the child particles and the
                    // sound keep playing.
                    MainParticle.Stop();
                }

                yield return new WaitForSeconds(BurningTime);
            }
        }

        void SetSpeed(float speed)
        {
            MainParticle.startSpeed = speed;
            Childparticle.startSpeed = speed;
        }
    }
}
