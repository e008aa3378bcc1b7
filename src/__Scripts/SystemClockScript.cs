/*
 * Shows a clock on a label; SetTime seeds the hour and minute, then StartTime advances it one
 * minute per real minute, always marked PM.
 */
using UnityEngine;

public class SystemClockScript : MonoBehaviour
{
    public UILabel timerLabel;
    public void SetTime(int hour, int minute)
    {
        Hour = hour;
        Minute = minute;
        DisplayTime();
    }

    public void StartTime()
    {
        // Stopping first keeps repeated calls from running two timers.
        StopCoroutine("TimerRunner");
        StartCoroutine("TimerRunner");
    }

    System.Collections.IEnumerator TimerRunner()
    {
        do
        {
            yield return new WaitForSeconds(60);

            Minute = (Minute + 1) % 60;
            if (Minute == 0)
                Hour = Hour % 12 + 1;
            DisplayTime();

        } while (true);
    }

    void DisplayTime()
    {
        string hourString = (Hour < 10) ? "0" + Hour : string.Empty + Hour;
        string minuteString = (Minute < 10) ? "0" + Minute : string.Empty + Minute;

        timerLabel.text = hourString + ":" + minuteString + " PM";
    }

    int Hour { get; set; }
    int Minute { get; set; }
}
