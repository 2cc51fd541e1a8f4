/*
 * Keeps the coin count in a single shared instance; substractCoins lowers it and redraws, and
 * LoadUI shows 120 coins as "120 $".
 */
using UnityEngine;
using UnityEngine.UI;

public class Money : MonoBehaviour
{
    #region Singleton

    public static Money instance;

    void Awake()
    {
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of Money found!");
            return;
        }
        instance = this;
    }

    #endregion

    public int coins;
    public Text coinsText;

    public void substractCoins(int cena)
    {
        coins = coins - cena;
        LoadUI();
    }

    // Vypis penazi v UI
    public void LoadUI()
    {
        coinsText.text = coins.ToString() + " $";
    }
}
