/*
 * Fades a logo screen and then loads the "Start" scene. Before minimumLogoTime seconds the alpha
 * is 1 minus the elapsed time; after that it is the elapsed time minus minimumLogoTime. With 3
 * seconds, alpha reaches 1 at about 4 seconds and the scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Preloader : MonoBehaviour {

    public float minimumLogoTime;

    private CanvasGroup fadeGroup;
    private float loadTime;

    private void Start()
    {

        fadeGroup = FindObjectOfType<CanvasGroup>();
        fadeGroup.alpha = 1;

        if (Time.time < minimumLogoTime)
            loadTime = minimumLogoTime;
        else
            loadTime = Time.time;
    }

    private void Update()
    {
        if(Time.time < minimumLogoTime)
        {
            fadeGroup.alpha = 1 - Time.time;
        }

        if(Time.time > minimumLogoTime && loadTime != 0)
        {
            fadeGroup.alpha = Time.time - minimumLogoTime;
            if(fadeGroup.alpha >= 1)
            {
             
                SceneManager.LoadScene("Start");
            }
        }
    }
}
