/*
 * Flashes the prefab Go again and again. Each copy lives 0.1 seconds and is destroyed just before
 * the next one is created, so one copy exists at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MuzzleTest : MonoBehaviour
{
    [SerializeField] GameObject Go;

    void Start()
    {
        StartCoroutine(Flicker());
    }

    IEnumerator Flicker()
    {
        while (true)
        {
            GameObject muzzle = Instantiate(Go);
            yield return new WaitForSeconds(0.1f);

            Destroy(muzzle);
        }
    }
    void Update()
    {
        
    
    }
}
