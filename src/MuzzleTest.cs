using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MuzzleTest : MonoBehaviour
{
    [SerializeField] GameObject Go;

    void Start()
    {
        StartCoroutine(Jeelo());
    }

    /// <summary>
    /// A copy of Go is created, destroyed 0.1 seconds later and replaced at once, so one copy
    /// exists at a time.
    /// </summary>
    IEnumerator Jeelo()
    {
        while (true)
        {
            GameObject gp = Instantiate(Go);
            yield return new WaitForSeconds(0.1f);

            Destroy(gp);
        }
    }
    void Update()
    {
        
    
    }
}
