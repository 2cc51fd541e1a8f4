using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour {
    

    #region Singleton

    public static LevelLoader instance;

    void Awake()
    {
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of LevelLoader found!");
            return;
        }
        instance = this;
    }

    #endregion

    public Slider slider;
   

    // Loadovanie levelov

	public void LoadLevel(string sceneName)
    {
        
      StartCoroutine(LoadAsynchronously(sceneName));
    }

    // Loadovanie asynchronne (Je nastavene v Scenach aby tam boli nahrate vsetky interaktivne prvky a mohlo sa hned prist k nim a hrat, neceka sa na nahratie scen v prave pouzivanej scene)
    IEnumerator LoadAsynchronously (string sceneName)
    {
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneName);
        while(!operation.isDone)
        {
            // Async loading reports at most 0.9 before activation, so dividing by 0.9 maps
            // progress onto the full 0 to 1 range of the slider.
            float progress = Mathf.Clamp01(operation.progress / 0.9f);
            slider.value = progress;

            yield return null;
        }
    }
}
