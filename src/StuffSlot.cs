/*
 * Runs one slot of the furniture shop. NastavStuffSlot shows the item as locked or buyable, taking
 * the level and price of the "Table" item from Popularity because these grow with each table
 * bought. BuyButton routes by the slot's item name. Four pieces of furniture can each be bought
 * once; buying one sets a Popularity flag, activates its object and adds popularity. "Table" goes
 * through Buy, which switches on the next hidden table in stol. Failures show red text for a
 * second and successes show green text for half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StuffSlot : MonoBehaviour
{

    public Image icon;
    public Text namex, popularity, buy;
    public Button buyButton;
    public Text LvlText;
    public Image pozadieSlotu;
    public Text TableSlotsUI, RedText, GreenText;
    /// <summary>
    /// Hidden table objects in the room; Buy lets pocetStolov grow to this length plus two.
    /// </summary>
    public GameObject[] stol;
    /// <summary>
    /// Assigned only in the unlocked branch of NastavStuffSlot, so BuyButton matches no branch
    /// until the slot has been shown unlocked.
    /// </summary>
    private string itemName;

    public Item item;
    private string UItext;
    private bool pridane;

    private int lvlItemu, cenaItemu;

    //Nastavenie UI
    public void NastavStuffSlot()
    {
        // Nastavenie vlastnosti stola z manazerov.

        if (item.name == "Table")
        {
            // Popularity raises the table level and price after every table bought, so this slot
            // shows the new values only after it is filled again.
            lvlItemu = Popularity.instance.lvlStolu;
            cenaItemu = Popularity.instance.cenaStolu;
        }
        else
        {
            lvlItemu = item.level;
            cenaItemu = item.buy;
        }




        // Example: a table needing level 5 with the player at level 3 shows "Need LVL: 5!" and
        // hides the buy button.
        if (lvlItemu <= XP.instance.level)
        {
            itemName = item.name;
            namex.text = "Name: " + item.name;
            popularity.text = "Popularity of shop: +" + item.popularity.ToString() + "%";
            buy.text = "Price: " + cenaItemu.ToString() + " $";
            pozadieSlotu.color = new Color32(255, 255, 255, 255);
            icon.sprite = item.icon;
            icon.enabled = true;
            buyButton.gameObject.SetActive(true);
            LvlText.gameObject.SetActive(false);

        }
        else
        {
            namex.text = "Name: " + item.name;
            LvlText.gameObject.SetActive(true);
            LvlText.text = "Need LVL: " + lvlItemu + "!";
            popularity.text = "Popularity of shop: +" + item.popularity.ToString() + "%";
            buy.text = string.Empty;
            pozadieSlotu.color = new Color32(240, 240, 240, 255);
            buyButton.gameObject.SetActive(false);
            icon.sprite = item.icon;
            icon.enabled = true;
        }
    }

    // Button BUY na kazdom slote
    public void BuyButton()
    {


        // Nastavovanie ceny ak je slot ADVERTISING
        if (itemName == "Advertising")
        {
            // Each furniture branch follows the same steps. It refuses if its flag is already set
            // and refuses if coins are below item.buy. Otherwise it sets the flag, shows the
            // object, adds item.popularity, takes the price and plays the till sound. Advertising
            // uses AReklama, which Save stores as "Reklama".
            if (Popularity.instance.AReklama == false)
            {
                if (item.buy <= Money.instance.coins)
                {
                    Popularity.instance.AReklama = true;
                    Popularity.instance.AReklamaObj.SetActive(true);
                    Popularity.instance.AddPopularity(item.popularity);
                    Money.instance.substractCoins(item.buy);
                    UItext = itemName + " was bought";
                    Zvuk.instance.PrehrajPokladnu();
                    StartCoroutine(CakajZ(UItext));
                }
                else
                {
                    UItext = "Not enought money!";
                    StartCoroutine(Cakaj(UItext));
                }
            }
            else
            {
                UItext = itemName + " is already bought";
                StartCoroutine(Cakaj(UItext));
            }
        }

        // Nastavovanie ceny ak je slot GAME HOLDER

        else if (itemName == "Game holder")
        {
            // The game holder uses DrziakNahry and its object, stored by Save as "Drziak".
            if (Popularity.instance.DrziakNahry == false)
            {
                if (item.buy <= Money.instance.coins)
                {
                    Popularity.instance.DrziakNahry = true;
                    Popularity.instance.DrziakNahryObj.SetActive(true);
                    Popularity.instance.AddPopularity(item.popularity);
                    Money.instance.substractCoins(item.buy);
                    UItext = itemName + " was bought";
                    Zvuk.instance.PrehrajPokladnu();
                    StartCoroutine(CakajZ(UItext));
                }
                else
                {
                    UItext = "Not enought money!";
                    StartCoroutine(Cakaj(UItext));
                }
            }
            else
            {
                UItext = itemName + " is already bought";
                StartCoroutine(Cakaj(UItext));
            }
        }

        // Nastavovanie ceny ak je slot CUPBOARD

        else if (itemName == "Cupboard")
        {
            // The cupboard uses polica, stored as "Polica".
            if (Popularity.instance.polica == false)
            {
                if (item.buy <= Money.instance.coins)
                {
                    Popularity.instance.polica = true;
                    Popularity.instance.policaObj.SetActive(true);
                    Popularity.instance.AddPopularity(item.popularity);
                    Money.instance.substractCoins(item.buy);
                    UItext = itemName + " was bought";
                    Zvuk.instance.PrehrajPokladnu();
                    StartCoroutine(CakajZ(UItext));
                }
                else
                {
                    UItext = "Not enought money!";
                    StartCoroutine(Cakaj(UItext));
                }
            }
            else
            {
                UItext = itemName + " is already bought";
                StartCoroutine(Cakaj(UItext));
            }
        }

        // Nastavovanie ceny ak je slot TV + Console

        else if (itemName == "TV + console")
        {
            // TV + console uses the TV flag, stored as "TV".
            if (Popularity.instance.TV == false)
            {
                if (item.buy <= Money.instance.coins)
                {
                    Popularity.instance.TV = true;
                    Popularity.instance.TVObj.SetActive(true);
                    Popularity.instance.AddPopularity(item.popularity);
                    Money.instance.substractCoins(item.buy);
                    UItext = itemName + " was bought";
                    Zvuk.instance.PrehrajPokladnu();
                    StartCoroutine(CakajZ(UItext));
                }
                else
                {
                    UItext = "Not enought money!";
                    StartCoroutine(Cakaj(UItext));
                }
            }
            else
            {
                UItext = itemName + " is already bought";
                StartCoroutine(Cakaj(UItext));
            }
        }

        // Nastavovanie sortimentu na jednotlivych stoloch ak bude pridany novy stol
        else if (itemName == "Table")
        {
            // Tables skip the once-only flag and go through Buy, which charges
            // Popularity.cenaStolu rather than item.buy. Any name not handled above does nothing.
            Buy();
        }







    }



    // ---- STOLIKY ---

    // Pridanie stola do shopu na najdene neaktivne(neviditelne) GameObjects v mape so stolmi.
    public void PridajStol()
    {
        // Reset on each call so that at most one table is switched on per purchase.
        pridane = false;
        for (int i = 0; i < stol.Length; i++)
        {
            // The first inactive entry is activated and counted. If every entry is already active,
            // nothing changes, including pocetStolov.
            if (pridane == false && stol[i].activeSelf == false)
            {
                stol[i].SetActive(true);
                pridane = true;
                Popularity.instance.pocetStolov=Popularity.instance.pocetStolov+1;
            }
        }
    }


    // Kupenie itemu 
    public void Buy()
    {
        // The price check uses the current cenaStolu, which grows by 250 after each table.
        if (Popularity.instance.cenaStolu <= Money.instance.coins)
        {
            // Ak je este volna pozicia(GameObject stol v mape je neaktivny) pridaj danu poziciu
            if (Popularity.instance.pocetStolov < (stol.Length + 2))
            {
                // The limit is stol.Length + 2 because the count starts at 2 in a new game; with
                // five entries in stol the limit is 7, reached after five purchases.
                PridajStol();
                // Coins are taken before the price is raised, so the player pays the old price. A
                // new game's first table costs 100; after it the price becomes 350 and the
                // required level goes from 1 to 5.
                Money.instance.substractCoins(Popularity.instance.cenaStolu);
                // Navysenie ceny dalsieho stola + zvaysenie lvlu pre staly v popularity.
                Popularity.instance.cenaStolu += 250;
                Popularity.instance.lvlStolu += 4;
                // Runs after the increments, so any refresh it does sees the new price and level.
                UpdateStuffUI.instance.UpdateUI();

             UpdateInvSlostUI();
             UItext = "+1 " + item.name;
             Zvuk.instance.PrehrajPokladnu();
             // Each table also adds the Table item's popularity.
             Popularity.instance.AddPopularity(item.popularity);
             StartCoroutine(CakajZ(UItext));

            }

            else
            {
                UItext = "Room is full!";
                StartCoroutine(Cakaj(UItext));
                
            }

        }

        else
        {
            UItext = "Not enought money!";
            StartCoroutine(Cakaj(UItext));
            
        }

    }

    // Aktualizovanie UI inventaru.
    public void UpdateInvSlostUI()
    {
        // Shows the count against the same limit Buy uses, for example "Tables in shop: 3/7" with
        // five hidden tables.
        TableSlotsUI.text = "Tables in shop: " + Popularity.instance.pocetStolov + "/" + (stol.Length+2);
    }

    // Vypis do UI
    private IEnumerator Cakaj(string napis)
    {
        // A failure message stays for one second before the text is cleared.
        RedText.text = napis;
        yield return new WaitForSeconds(1.0f);
        RedText.text = string.Empty;
        yield break;
    }

    private IEnumerator CakajZ(string napis)
    {
        // A success message stays for half a second.
        GreenText.text = napis;
        yield return new WaitForSeconds(.5f);
        GreenText.text = string.Empty;
        yield break;
    }
}
