using System;
using UnityEngine;

public class TimeTest : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        int time = 120;
        int min = 0;
        DateTime prev = new DateTime(2018, 2, 11, 10, 10, 0);
        DateTime current = new DateTime(2018, 2, 11, 10, 13, 0);

        var elapsed = current - prev;
        // Seconds plus minutes only; hours and days of the span are dropped, here giving 180.
        var seconds = elapsed.Seconds + (elapsed.Minutes * 60);

        if (seconds >= 0)
        {
            // Whole periods of time seconds: 180 gives min 1 and leaves seconds 60.
            min = (seconds - (seconds % time)) / time;
            seconds -= (time * min);
        }

        if (seconds < 0)
        {

        }
    }

}
