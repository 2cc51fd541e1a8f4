/*
 * Shows one of a table's two positions in the table UI. RemoveTableSlot returns the item to the
 * inventory and empties the matching position of the Interakcia on SetTable.AktStol. SetPriceSlot
 * hands the item, price and position to a SetPriceSlot component.
 */
using UnityEngine;
using UnityEngine.UI;

public class TableSlot : MonoBehaviour
{
    public Image button;
    public Image icon;
    public Text namex;
    public Text popularity;
    public Text buy;
    public Text sell;
    public Button Remove;
    public Button SetPrice;

    public Item item;
    /// <summary>
    /// Holds 1 or 2, set by AddTableItem, and selects which Interakcia fields RemoveTableSlot
    /// resets.
    /// </summary>
    public int pozicia;
    /// <summary>
    /// Price shown for this slot; 0 means no sell price.
    /// </summary>
    int pricex;

    public SetPriceSlot PriceSlot;

    public void AddTableItem(Item newItem, int price, int poziciaX)
    {
        item = newItem;
        pozicia = poziciaX;
        pricex = price;
        namex.text = "Name: " + item.name;
        popularity.text = "Popularity: " + item.popularity;
        buy.text = "Bought price: " + item.buy + " $";
        // A price of 0 is displayed as "NotSet", so a sell price of exactly 0 cannot be shown.
        if(pricex == 0)
        {
            sell.text = "Sell price: NotSet";
        }
        else
        {
            sell.text = "Sell price: " + pricex + " $";
        }

        button.color = new Color32(255, 255, 255, 255);
        Remove.gameObject.SetActive(true);
        SetPrice.gameObject.SetActive(true);
        icon.sprite = item.icon;
        icon.enabled = true;
    }

    public void ClearTableSlot()
    {
        item = null;
        icon.sprite = null;
        icon.enabled = false;
        button.color = new Color32(206, 206, 206, 126);
        popularity.text = null;
        namex.text = null;
        buy.text = null;
        Remove.gameObject.SetActive(false);
        SetPrice.gameObject.SetActive(false);
        sell.text = null;
    }

    public void RemoveTableSlot()
    {
        Interakcia aktualnyStol = SetTable.AktStol.GetComponent<Interakcia>();
        if (pozicia == 1)
        {
            // The item goes back to the inventory before ClearTableSlot nulls the field; clearing
            // first would pass null.
            Inventory.instance.Add(item);
            ClearTableSlot();
            aktualnyStol.pozicia1 = null;
            aktualnyStol.price1 = 0;
            // A flag of 0 makes the table's Update destroy the placed model on its next frame.
            aktualnyStol.onTable1 = 0;
        } else if (pozicia == 2)
        { 
            Inventory.instance.Add(item);
            ClearTableSlot();
            aktualnyStol.pozicia2 = null;
            aktualnyStol.price2 = 0;
            aktualnyStol.onTable2 = 0;
        }
        else
        {
            // Any other position value, such as 0 on a slot never filled, changes nothing.
            Debug.Log("Error Remove table slot");
        }
            
    }

    public void SetPriceSlot()
    {
        PriceSlot.SetSlot(item, pricex, pozicia);
    }

}
