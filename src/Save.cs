/*
 * Persists the whole game state in PlayerPrefs and restores it. NewGameSet1 writes default values
 * and opens the Night scene. SaveEverything copies current values out of the manager singletons,
 * and LoadEverything writes them back into the same singletons before refreshing their UI. Both
 * writers start with PlayerPrefs.DeleteAll, so the keys they write form the complete save.
 * Inventory items and table goods are stored by name and turned back into Item objects through
 * FindItem and the items array.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Save : MonoBehaviour
{
    #region Singleton


    /// <summary>
    /// Set by the first Save to wake; later duplicates only log a warning and leave it pointing at
    /// the first.
    /// </summary>
    public static Save instance;

    private void Awake()
    {
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of Save found!");
            return;
        }
        instance = this;
    }

    #endregion

    #region Local cashe DATA 

    // Premenne na drziak nahry,reklamu,policu (0 false 1 true)
    int drziak, polica, reklama, tv;

    // Premenne na shadows (0 false 1 true)
    int shadows, music,sound;


    /// <summary>
    /// Starting values for a new game; NewXP keeps its default of 0.
    /// </summary>
    private int NewMoney=2000, NewXP, NewLevel=1, NewPopularity=5;

    /// <summary>
    /// Written under "Version"; StartScript compares the stored value with verx and starts a new
    /// game when they differ.
    /// </summary>
    private float version = 0.9f;


    public float verx()
    {
        return version;
    }

    #endregion

    #region StartData
    public void NewGameSet1()
    {
        // Clears every stored key, including the previous save, before the defaults are written.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("Reklamy", 0);
        PlayerPrefs.SetFloat("Version", version);
        PlayerPrefs.SetInt("bills", 0);
        PlayerPrefs.SetInt("DayNumber", 1);
        PlayerPrefs.SetString("Day/Night", "night");
        PlayerPrefs.SetInt("cenaStolu", 100);
        PlayerPrefs.SetInt("lvlStolu", 1);
        PlayerPrefs.SetInt("Money", NewMoney);
        PlayerPrefs.SetInt("XP", NewXP);
        PlayerPrefs.SetInt("LVL", NewLevel);
        PlayerPrefs.SetInt("Popularity", NewPopularity);
        // A new game starts with two tables counted; StuffSlot lets this count grow to the length
        // of its stol array plus two.
        PlayerPrefs.SetInt("Stoly", 2); // Pocet zakupenych stolov.
        // Prepinace zariadenie v shope 
        PlayerPrefs.SetInt("Drziak", 0); // 0 false (neni kupeny drziak nahier) - 1 true(kupeny)
        PlayerPrefs.SetInt("Polica", 0);
        PlayerPrefs.SetInt("Reklama", 0);
        PlayerPrefs.SetInt("TV", 0);
        // Nastavenia 
        PlayerPrefs.SetInt("Shadows", 1);
        PlayerPrefs.SetInt("Music", 0);
        PlayerPrefs.SetInt("Sound", 0);
        // Inventar

        PlayerPrefs.SetInt("InventoryLenght", 0); // Pocet itemov v inventary
        // Set table - price, ptemmeloce 
        PlayerPrefs.SetInt("StolyLenght", 7); // Pocet stolov.
        // Writes empty positions with price 0 for seven tables, matching the StolyLenght of 7
        // written above, so a later load finds an entry for every table it loops over.
        for (int i = 0; i < 7; i++)
        {
           
                PlayerPrefs.SetString("Pozicia1|" + i, null);
                PlayerPrefs.SetInt("Cena1|" + i, 0);
                PlayerPrefs.SetString("Pozicia2|" + i, null);
                PlayerPrefs.SetInt("Cena2|" + i, 0);
  
        }
        QualitySettings.shadows = ShadowQuality.All;
        SceneManager.LoadScene("Night");
    }
    #endregion

    #region Save and Load 

    /// <summary>
    /// Called with "day" or "night"; StartScript reads that exact text back to choose a scene, and
    /// any other value makes it load nothing.
    /// </summary>
    public void SaveEverything(string day_night)
    {
        // Everything is deleted first, so any key not written again below is gone after saving.
        PlayerPrefs.DeleteAll();
        // These fields keep their values between calls, so they are reset to 0 here and each is
        // raised to 1 only when its flag is true.
        drziak = polica = reklama = tv = shadows = music = sound = 0;
        PlayerPrefs.SetInt("Reklamy", AdsController.instance.reklamyDen);
        PlayerPrefs.SetFloat("Version", version);
        PlayerPrefs.SetInt("bills", BillsController.instance.bills);
        PlayerPrefs.SetInt("DayNumber", DayUI.instance.day);
        PlayerPrefs.SetString("Day/Night", day_night);
        PlayerPrefs.SetInt("cenaStolu", Popularity.instance.cenaStolu);
        PlayerPrefs.SetInt("lvlStolu", Popularity.instance.lvlStolu);
        PlayerPrefs.SetInt("Money", Money.instance.coins);
        PlayerPrefs.SetInt("XP", XP.instance.xp);
        PlayerPrefs.SetInt("LVL", XP.instance.level);
        PlayerPrefs.SetInt("Popularity", Popularity.instance.PopularityOfShop);
        PlayerPrefs.SetInt("Stoly", Popularity.instance.pocetStolov); // Pocet zakupenych stolov.
        // Prepinace zariadenie v shope 
        // Nacitaj prepinac drziak
        if (Popularity.instance.DrziakNahry == true)
        {
            drziak = 1;
        }

        if (Popularity.instance.polica == true)
        {
            polica = 1;
        }

        if (Popularity.instance.AReklama == true)
        {
            reklama = 1;
        }
        if (Popularity.instance.TV == true)
        {
            tv = 1;
        }

        PlayerPrefs.SetInt("Drziak", drziak);
        PlayerPrefs.SetInt("Polica", polica);
        PlayerPrefs.SetInt("Reklama", reklama);
        PlayerPrefs.SetInt("TV", tv);





        // SHADOWS
        if (Settings.instance.shadows == true)
        {
            shadows = 1;
        }
        if (Settings.instance.music == true)
        {
            music = 1;
        }
        if (Settings.instance.sound == true)
        {
            sound = 1;
        }

        PlayerPrefs.SetInt("Shadows", shadows);
        PlayerPrefs.SetInt("Music", music);
        PlayerPrefs.SetInt("Sound", sound);
        // Save inventar
        PlayerPrefs.SetInt("InventoryLenght", Inventory.instance.items.Count); // Pocet itemov v inventary

        // Items are stored as names under "Inv0", "Inv1" and so on, and InventoryLenght tells the
        // loader how many to read.
        for (int i = 0; i < Inventory.instance.items.Count; i++)
        {
            PlayerPrefs.SetString("Inv" + i, Inventory.instance.items[i].name);
        }
        // Set table - price, ptemmeloce 
        PlayerPrefs.SetInt("StolyLenght", SetTable.stolyx.Length); // Pocet stolov.
        for (int i = 0; i < SetTable.stolyx.Length; i++)
        {
            Interakcia stol = SetTable.stolyx[i].GetComponent<Interakcia>();

            // An empty position is saved with price 0; a filled one saves the item's name and its
            // set price.
            if (stol.pozicia1 == null)
            {
                PlayerPrefs.SetString("Pozicia1|" + i, null);
                PlayerPrefs.SetInt("Cena1|" + i, 0);
            }

            else
            {
                PlayerPrefs.SetString("Pozicia1|" + i, stol.pozicia1.name);
                PlayerPrefs.SetInt("Cena1|" + i, stol.price1);
            }

            if (stol.pozicia2 == null)
            {
                PlayerPrefs.SetString("Pozicia2|" + i, null);
                PlayerPrefs.SetInt("Cena2|" + i, 0);
            }

            else
            {
                PlayerPrefs.SetString("Pozicia2|" + i, stol.pozicia2.name);
                PlayerPrefs.SetInt("Cena2|" + i, stol.price2);
            }
        }

    }

    /// <summary>
    /// Needs every manager singleton to exist already. Keys missing from PlayerPrefs read back as
    /// 0, so a flag comes out false unless its stored value is exactly 1.
    /// </summary>
    public void LoadEverything()
    {
        BillsController.instance.bills = PlayerPrefs.GetInt("bills");
        AdsController.instance.reklamyDen = PlayerPrefs.GetInt("Reklamy");
        Popularity.instance.cenaStolu = PlayerPrefs.GetInt("cenaStolu");
        Popularity.instance.lvlStolu = PlayerPrefs.GetInt("lvlStolu");
        DayUI.instance.day = PlayerPrefs.GetInt("DayNumber");
        Money.instance.coins = PlayerPrefs.GetInt("Money");
        XP.instance.xp = PlayerPrefs.GetInt("XP");
        XP.instance.level = PlayerPrefs.GetInt("LVL");
        Popularity.instance.PopularityOfShop = PlayerPrefs.GetInt("Popularity");
        Popularity.instance.pocetStolov = PlayerPrefs.GetInt("Stoly"); // Pocet zakupenych stolov.
        // Prepinace zariadenie v shope 
        if (PlayerPrefs.GetInt("Drziak") == 1) { Popularity.instance.DrziakNahry = true; }
        else { Popularity.instance.DrziakNahry = false; }
        if (PlayerPrefs.GetInt("Polica") == 1) { Popularity.instance.polica = true; }
        else { Popularity.instance.polica = false; }
        if (PlayerPrefs.GetInt("Reklama") == 1) { Popularity.instance.AReklama = true; }
        else { Popularity.instance.AReklama = false; }
        if (PlayerPrefs.GetInt("TV") == 1) { Popularity.instance.TV = true; }
        else { Popularity.instance.TV = false; }
        // Load Settings
        if (PlayerPrefs.GetInt("Shadows") == 1) { Settings.instance.shadows = true; }
        else { Settings.instance.shadows = false; }

        if (PlayerPrefs.GetInt("Music") == 1) { Settings.instance.music = true; }
        else { Settings.instance.music = false; }
        if (PlayerPrefs.GetInt("Sound") == 1) { Settings.instance.sound = true; }
        else { Settings.instance.sound = false; }
        // Load inventory
        for (int i = 0; i < PlayerPrefs.GetInt("InventoryLenght"); i++)
        {
            // Items are appended to whatever the list already holds. FindItem returns null for a
            // name not in the items array, and that null is added as it is.
            string Itemname = PlayerPrefs.GetString("Inv" + i);
            Inventory.instance.items.Add(FindItem(Itemname));
        }
        // LOAD TABLE STATUS
        for (int i = 0; i < PlayerPrefs.GetInt("StolyLenght"); i++)
        {
            // The stored count indexes SetTable.stolyx directly, so the scene needs at least that
            // many tables, which is seven after a new game.
            Interakcia stol = SetTable.stolyx[i].GetComponent<Interakcia>();
            // An empty stored name clears the position and its price; otherwise the item is looked
            // up by name and onTable1 is set to 1.
            if (PlayerPrefs.GetString("Pozicia1|" + i) == string.Empty)
            {
                stol.pozicia1 = null;
                stol.price1 = 0;
            }

            else
            {
                stol.pozicia1 = FindItem(PlayerPrefs.GetString("Pozicia1|" + i));
                stol.price1 = PlayerPrefs.GetInt("Cena1|" + i);
                stol.onTable1 = 1;
            }

            // The second position is handled the same way, using onTable2.
            if (PlayerPrefs.GetString("Pozicia2|" + i) == string.Empty)
            {
                stol.pozicia2 = null;
                stol.price2 = 0;
            }

            else
            {
                stol.pozicia2 = FindItem(PlayerPrefs.GetString("Pozicia2|" + i));
                stol.price2 = PlayerPrefs.GetInt("Cena2|" + i);
                stol.onTable2 = 1;
            }
           
        }

        // The UI is refreshed only after every value has been written back, so the displays show
        // the loaded state.
        LoadUI();
    }

    // Nacitanie UI 
    public void LoadUI()
    {
        // Each manager redraws its own UI, and Settings.SetUI also moves the toggles to the loaded
        // flags.
        Popularity.instance.LoadUI();
        Money.instance.LoadUI();
        XP.instance.SetLvlAndXP();
        Settings.instance.SetUI();
        DayUI.instance.SetDayUI();

    }
    #endregion

    // List
    public Item[] items;

    ///// NAJDI PREDMET PODLA NAZVU 
    // Ak su data ze sejvu skopirovat item z databazy prehladam items list kym nenajdem sequivalent item s rovnakym name ako je v save
    public Item FindItem(string itemName)
    {
        // Linear search by exact name that returns the first match. If items holds A and B, "B"
        // returns the second entry; a null name or an unknown name returns null.
        if (itemName == null) return null;
        for (int i = 0; i < items.Length; i++)
        {
            if (items[i].name == itemName)
            {
                return items[i];
            }
        }
        return null;
    }
}
