/*
 * Writes a number of seconds as hours:minutes:seconds into a Text, for subclasses that call
 * OnUpdateTime.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
public class TimerUI : MonoBehaviour
{
    [SerializeField]
    Text timerText;

    const int hourInSecond = 3600;
    const int minuteInSecond = 60;
    int hours = 0;
    int minute = 0;
    int second = 0;

    protected void OnUpdateTime(int second)
    {
        UpdateTIme(second);
    }

    private void UpdateTIme(int second, bool setHours = false, bool setMinute = false)
    {
        // Each branch strips one unit and recurses, with flags keeping the units already found.
        // For example, 3725 gives hours 1 with 125 left, then minutes 2 with 5 left, so the text
        // is 01:02:05.
        if (second >= hourInSecond)
        {
            this.second = second % hourInSecond;
            hours = (second - this.second) / hourInSecond;
            UpdateTIme(this.second, setHours: true);
            return;
        }

        if (second >= minuteInSecond)
        {
            this.second = second % minuteInSecond;
            minute = (second - this.second) / minuteInSecond;
            UpdateTIme(this.second, setHours: setHours, setMinute: true);
            return;
        }

        this.second = second;
        // Units not found in this call are zeroed, so values from the previous call don't remain.
        hours = (setHours) ? hours : 0;
        minute = (setMinute) ? minute : 0;

        // "#,#00" pads to two digits and groups thousands, so 1234 hours shows as 1,234.
        timerText.text = string.Format("{0}:{1}:{2}", hours.ToString("#,#00"),
                                                        minute.ToString("#,#00"),
                                                        this.second.ToString("#,#00"));
    }
}
}
