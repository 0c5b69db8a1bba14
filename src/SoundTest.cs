/*
 * Waits half a second, then cycles three clips on the object's AudioSource. The first plays once,
 * the second loops, and the third plays once, each for the seconds in the matching Lenght entry. A
 * one-second silence follows before the cycle repeats.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SoundTest : MonoBehaviour
{
    [SerializeField]
    AudioClip[] Clips;
    [SerializeField]
    float[] Lenght;
    AudioSource AS;
    // Start is called before the first frame update
    void Start()
    {
        AS = GetComponent<AudioSource>();
        AS.Stop();
        StartCoroutine(TestSound());
    }

    IEnumerator TestSound()
    {
        yield return new WaitForSeconds(.5f);
        while (true)
        {
            AS.clip = Clips[0];
            AS.loop = false;
            AS.Play();
            yield return new WaitForSeconds(Lenght[0]);

            AS.clip = Clips[1];
            // Looping keeps the second clip sounding for all of Lenght[1] seconds, even when the
            // clip is shorter.
            AS.loop = true;
            AS.Play();
            yield return new WaitForSeconds(Lenght[1]);

            AS.clip = Clips[2];
            AS.loop = false;
            AS.Play();
            yield return new WaitForSeconds(Lenght[2]);
            AS.Stop();

            yield return new WaitForSeconds(1f);
        }

    }

}
