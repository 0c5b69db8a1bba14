/*
 * Logs 2D trigger entries, 2D collision entries and particle triggers to the console, and counts
 * particle collisions with this object in count.
 */
using Character.EnemyNS.Interface;
using UnityEngine;

namespace Zenvizo
{
    public class ColiisionTest : MonoBehaviour
    {
        int count;

        private void OnTriggerEnter2D(Collider2D collision)
        {
            Debug.Log("test");
        }

        private void OnCollisionEnter2D(Collision2D collision)
        {
            Debug.Log("Collide");
        }

        private void OnParticleTrigger()
        {
            Debug.Log("Collide");
            
        }

        private void OnParticleCollision(GameObject other)
        {
            count++;
        }
    }
}
