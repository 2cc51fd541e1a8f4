using UnityEngine;
using UnityEngine.UI;

public class Popularity : MonoBehaviour
{
    #region Singleton

    public static Popularity instance;

    void Awake()
    {
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of Popularity found!");
            return;
        }
        instance = this;
    }

    #endregion

    public int PopularityOfShop;
    public Text popularityText;

    // Cena a lvl dalsieho stola, pocet kupenych stolov
    public int cenaStolu, lvlStolu, pocetStolov;

    // Kupene zariadenie shopu a jeho objekty v mape
    public bool DrziakNahry, polica, AReklama, TV;
    public GameObject DrziakNahryObj, policaObj, AReklamaObj, TVObj;

    public void AddPopularity(int plusPopularity)
    {
        PopularityOfShop = PopularityOfShop + plusPopularity;
        popularityText.text = PopularityOfShop.ToString() + "%";
    }

    // Po nacitani hry ukaze popularitu, kupene zariadenie a kupene stoly
    public void LoadUI()
    {
        popularityText.text = PopularityOfShop.ToString() + "%";
        DrziakNahryObj.SetActive(DrziakNahry);
        policaObj.SetActive(polica);
        AReklamaObj.SetActive(AReklama);
        TVObj.SetActive(TV);
        for (int i = 0; i < pocetStolov; i++)
        {
            SetTable.stolyx[i].SetActive(true);
        }
    }
}
