using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.UI;

public class TimeController : MonoBehaviour
{
    public bool zrychlene;
    public float rychlost = 1f;
    // Start is called before the first frame update
    void Start()
    {
        zrychlene = false;
        Time.timeScale = 1f;
    }

    // Update is called once per frame
    void Update()
    {
        if (zrychlene == true)
        {
            Time.timeScale = rychlost;
        }
        else
        {
            Time.timeScale = 1f;
        }
    }

    public void Zmen(bool zrychl)
    {
        zrychlene = zrychl; 
    }
}
