/*
 * Shows the reset object while this object's toggle is on and hides it otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResetGame : MonoBehaviour {

    public GameObject Reset;
    public void ShowReset()
    {
        if (gameObject.GetComponent<Toggle>().isOn)
        {
            Reset.SetActive(true);
        }
        else { Reset.SetActive(false); }
    }
}
