/*
 * Loads the saved game into the managers once, at Start.
 */
using UnityEngine;

public class StartLoadData : MonoBehaviour {

	void Start () {
        Save.instance.LoadEverything();
    }
 
}
