/*
 * Fills the two table UI slots from a table's items and prices, clearing any slot whose item is
 * null, and shows the table number.
 */
using UnityEngine;
using UnityEngine.UI;

public class TableSetUI : MonoBehaviour
{
    public TableSlot slot1;
    public TableSlot slot2;
    public Text TableNumberSet;
    
    public void NastavStolUI(Item item1, int price1, Item item2, int price2)
    {
        if (item1 == null)
        {
            slot1.ClearTableSlot();
        }
        else
        {
            // The last argument (1 or 2) tells the slot which table position it represents.
            slot1.AddTableItem(item1, price1, 1);
        }

        if (item2 == null)
        {
            slot2.ClearTableSlot();
        }
        else
        {
            slot2.AddTableItem(item2, price2, 2);
        }

       
    }

    public void NastavCisloStolu(int cisloStola)
    {
        // Numbers are shown one-based, e.g. cisloStola 0 shows "Table 1".
        TableNumberSet.text = "Table " + (cisloStola + 1);
    }


}
