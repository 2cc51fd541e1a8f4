using UnityEngine;
using UnityEngine.UI;

public class SetPriceSlot : MonoBehaviour
{

    #region Slot
    public Image button, icon;
    public Text namex, popularity, buy, recomm, pricex;
    private float popularityP;
    private int recP;
    private int setPrice;
    #endregion

    public Item item;
    public int pozicia;

    // Nastavi slot itemu v sortimente stola
    public void SetSlot(Item newItem, int price, int poziciaX)
    {
        item = newItem;
        pozicia = poziciaX;
        setPrice = price;
        namex.text = "Name: " + item.name;
        popularity.text = "Popularity: " + item.popularity.ToString() + "/10";
        buy.text = "Bought price: " + item.buy.ToString() + " $";
        // The markup percentage is popularity*3 of the bought price. For example, buy 50 and
        // popularity 4 give 50/100*12 = 6, so the recommended price is 56.
        popularityP = Mathf.Round(item.buy)/100f*(item.popularity*3);
        recP = item.buy + Mathf.RoundToInt(popularityP);
        recomm.text = "Recommended price: " + recP + " $";
        // Moze sa stat ze item nema specialne nastaveny predaj tak sa da rec ze predaj bude 0, ak je predaj 0 doplni sa odporucany predaj
        if (setPrice == 0)
        {
            // Zero means no price has been chosen yet, so the recommended price is used instead.
            setPrice = recP;
        }
      
        pricex.text = setPrice.ToString() + " $";
        icon.sprite = item.icon;

    }
   

    // Nastavi strig ceny, nastavi vypis
    private void SetPriceText()
    {
        
            pricex.text = setPrice.ToString() + " $";
    }
    // Stlaceny tlacidla +-
    public void AddPriceOne()
    {
        // The limit is checked before adding, so the price can pass 115% of recommended by one
        // step. With recP 100, 115 is allowed and then 116 (or 125 with +10).
        if (setPrice <= recP * 1.15f) { setPrice += 1; }
        SetPriceText();
    }

    public void AddPriceTen()
    {
        if (setPrice <= recP * 1.15f) { setPrice += 10; }
        SetPriceText();
    }

    public void SubstancePriceOne()
    {
        // The lower limit works the same way, so the price can drop one step below the bought
        // price.
        if (setPrice >= item.buy) { setPrice -= 1; }
        SetPriceText();
    }

    public void SubstancePriceTen()
    {
        if (setPrice >= item.buy) { setPrice -= 10; }
        SetPriceText();
    }

    // Nastavenie ceny v itemu v Intarakcia.cs

    public void SetPrice()
    {
        // Writes to the table currently open in SetTable.AktStol; pozicia 1 or 2 picks the slot.
        Interakcia aktualnyStol = SetTable.AktStol.GetComponent<Interakcia>();
        if (pozicia == 1)
        {
            aktualnyStol.price1 = setPrice;
        }

        else if (pozicia == 2)
        {
            aktualnyStol.price2 = setPrice;
        }
        else
        {
            Debug.Log("Error set price");
        }

    }


}
