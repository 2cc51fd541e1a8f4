/*
 * Fills a day-progress slider over `time` seconds and activates endTut once elapsed time passes
 * spust. Start first adds one bill and refreshes the bills UI.
 */
using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.UI;

public class DayTimeTut : MonoBehaviour
{
    public float time = 0;
    float actTime = 0;
    float sliderValue;
    public Slider DayTimer;
    public int spust = 10;
    public GameObject endTut;
    // Start is called before the first frame update

    void Start()
    {
        BillsController.instance.bills++;
        BillsController.instance.ShowBillsUI();
    }
    // Update is called once per frame
    void Update()
    {


        // Once actTime reaches `time`, this block stops running and the slider stays full. If
        // `time` is zero, it never runs.
        if (actTime < time)
        {
            actTime = actTime + Time.deltaTime;

            sliderValue = (actTime / time);
            DayTimer.value = sliderValue;
        }

        if (actTime > spust)
        {
            // Moving the threshold 100 seconds further stops endTut from being activated again on
            // the next frame.
            spust = spust + 100;
            endTut.SetActive(true);
        }
    }
}
