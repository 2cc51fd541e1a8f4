/*
 * Keeps the player's level and XP as a singleton; the next level needs level+1 points. Every
 * change goes through SetLvlAndXP, which updates the texts and slider and then refreshes the stuff
 * and shop UIs.
 */
using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.UI;

public class XP : MonoBehaviour
{
    #region Singleton

    public static XP instance;

    void Awake()
    {
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of Xp found!");
            return;
        }
        instance = this;
    }
    #endregion

    public int level;
    public int xp;
    

    float sliderValue;

    public Slider XpSlider;
    public Text levelText;
    public Text XpText;

    // Start is called before the first frame update
    void Start()
    {
        SetLvlAndXP();
    }

    public void SetLvlAndXP()
    {
        levelText.text = level.ToString();
        // For example, level 3 with xp 2 shows "XP: 2/4" and sets the slider to 0.5.
        XpText.text = "XP: " + xp.ToString() + "/" + (level + 1);
        // Mathf.Round returns a float, so the division is floating-point: 2/4 gives 0.5 rather
        // than integer 0.
        sliderValue = Mathf.Round(xp) / (level + 1);
        XpSlider.value = sliderValue;
        UpdateStuffUI.instance.UpdateUI();
        UpdateShopUI.instance.UpdateUI();
    }


    public void AddOneXP()
    {
        xp = xp + 1;
        // The level rises only when xp equals level+1 exactly. For example, level 2 levels up on
        // the third point, and xp returns to 0.
        if (xp == level+1)
        {
            level = level + 1;
            xp = 0;
        }
        SetLvlAndXP();
    }


    public void AddLevel(int plusLVL)
    {
        // Levels are added directly, and partial XP progress is discarded.
        level = level + plusLVL;
        xp = 0;
        SetLvlAndXP();
    }
}
