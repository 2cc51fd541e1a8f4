/*
 * Shows the about window while this object's toggle is on and hides it otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class About : MonoBehaviour {

    public GameObject aboutWindow;

    public void ShowAbout()
    {
        if(gameObject.GetComponent<Toggle>().isOn) {
        aboutWindow.SetActive(true); }
        else { aboutWindow.SetActive(false); }
    }

}
