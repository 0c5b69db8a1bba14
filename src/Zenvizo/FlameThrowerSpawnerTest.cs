/*
 * Keeps a single spawner instance that adds a flame target prefab at a random spot every 2 seconds
 * while fewer than 10 are tracked. It drops each target from its FuList when that target reports
 * its own destruction. GetTarget hands out the transform of the entry at index 0, or null when the
 * list is empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Zenvizo
{
    public class FlameThrowerSpawnerTest : MonoBehaviour
    {
        public static FlameThrowerSpawnerTest Instance { get; private set; }
        public FuList<FlameTargetTest> Enemies { get; private set; }
        [SerializeField]
        private GameObject TargetPrefabs;
        
        void Awake()
        {
            // A second instance destroys itself, leaving Instance and Enemies with the first one.
            if (Instance == null)
            {
                Instance = this;
                Enemies = new FuList<FlameTargetTest>(10);
            }
            else
            {
                Destroy(gameObject);
            }
        }


        void Start()
        {
            StartCoroutine(SpawnTargets());
        }

        IEnumerator SpawnTargets()
        {
            while (true)
            {
                yield return new WaitForSeconds(2f);
                MaybeInitEnemy();
            }
        }

        void MaybeInitEnemy()
        {
            if (Enemies.Count() < 10)
            {
                // Spawn points are random, with x from -3 to 10, y from -3 to 3, and z at 0.
                Vector3 SpawnPos = new Vector3(Random.Range(-3f, 10f), Random.Range(-3f, 3f) , 0);
                var go = Instantiate(TargetPrefabs, SpawnPos, Quaternion.identity);
                FlameTargetTest target = go.GetComponent<FlameTargetTest>();
                // Subscribing here gives each target's OnDestroy a listener before it can take
                // damage. The prefab must carry FlameTargetTest.
                target.OnDestroy += FlameThrowerSpawnerTest_OnDestroy;
                Enemies.Add(target);
            }

        }

        /// <summary>
        /// Unsubscribes first, then removes the first entry whose instance ID matches the reporting
        /// target.
        /// </summary>
        private void FlameThrowerSpawnerTest_OnDestroy(FlameTargetTest target)
        {
            target.OnDestroy -= FlameThrowerSpawnerTest_OnDestroy;
            for(int i = 0; i< Enemies.Lenght; i++)
            {
                if(target.GetInstanceID() == Enemies.GetElement(i).GetInstanceID())
                {
                    Enemies.Remove(i);
                    break;
                }
                

            }

        }

        public Transform GetTarget()
        {
            if(Enemies.Count()>0)
            {
                return Enemies.GetElement(0).gameObject.transform;
            }
            else
            {
                return null;
            }
            
        }
    }
}
