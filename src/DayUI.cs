/*
 * Keeps the current day number in a single shared instance; SetDayUI writes it to the day text, so
 * day 3 shows as "Day 3".
 */
using UnityEngine;
using UnityEngine.UI;

public class DayUI : MonoBehaviour
{
    #region Singleton

    public static DayUI instance;

    void Awake()
    {
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of DayUI found!");
            return;
        }
        instance = this;
    }

    #endregion

    public int day;
    public Text dayText;

    public void SetDayUI()
    {
        dayText.text = "Day " + day;
    }
}
