using UnityEngine;

// Pocet reklam za den; ziadna reklamna sluzba tu nie je
public class AdsController : MonoBehaviour
{
    #region Singleton

    public static AdsController instance;

    void Awake()
    {
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of AdsController found!");
            return;
        }
        instance = this;
    }

    #endregion

    public int reklamyDen;
}
