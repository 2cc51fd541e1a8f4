/*
 * Chooses the first scene on startup from the saved state.
 */
using UnityEngine;

public class StartScript : MonoBehaviour {




    void Start () {
        NacitajLVL();
    }

    //Nacitanie lvlu podla Player pref zaznamu posledneho miesta, ak je spustena hra prvy krat vytvorit novu hru.
    public void NacitajLVL()
    {
        // A save counts only when its stored Version equals Save's version; a missing or different
        // version starts a new game, which wipes all keys.
        if (PlayerPrefs.HasKey("Version") && PlayerPrefs.GetFloat("Version") == Save.instance.verx())
        {
            // A missing Day/Night key means a fresh game; a stored value other than "night" or
            // "day" loads no scene.
            if (!PlayerPrefs.HasKey("Day/Night"))
            {
              
                Save.instance.NewGameSet1();
            }

            else if (PlayerPrefs.GetString("Day/Night") == "night")
            {
                LevelLoader.instance.LoadLevel("Night");
                Debug.Log("night");
            }

            else if (PlayerPrefs.GetString("Day/Night") == "day")
            {
                
                 LevelLoader.instance.LoadLevel("Day");
            }
        }

        else
        {
            Debug.Log(PlayerPrefs.HasKey("Version"));
            Debug.Log(PlayerPrefs.GetFloat("Version"));
            Save.instance.NewGameSet1();
        }
    }

}
