/*
 * Shows one inventory item in a list row. AddItemToTable moves that item onto the open table in
 * three steps: it fills the first free table UI slot, stores the item in the matching position of
 * the Interakcia on SetTable.AktStol, and removes it from the inventory.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class InventorySlotTable : MonoBehaviour
{

    public Image button;
    public Image icon;
    public Text namex;
    public Text popularity;
    public Text buy;
    public GameObject Add;
    public GameObject EmptyText;

    Item item;
    public TableSlot slot1;
    public TableSlot slot2;


    /// <summary>
    /// Fills the row's texts and icon, shows the Add button and hides the empty label. ClearSlot
    /// undoes each of these and dims the button to a semi-transparent gray.
    /// </summary>
    public void AddItem(Item newItem)
    {
        item = newItem;
        namex.text = "Name: " + item.name;
        popularity.text = "Popularity: " + item.popularity;
        buy.text = "Bought price: " + item.buy + " $";

        button.color = new Color32(255, 255, 255, 255);
        icon.sprite = item.icon;
        icon.enabled = true;

        Add.gameObject.SetActive(true);
        EmptyText.gameObject.SetActive(false);
    }

    public void ClearSlot()
    {
        item = null;
        icon.sprite = null;
        icon.enabled = false;
        button.color = new Color32(206, 206, 206, 126);
        popularity.text = null;
        namex.text = null;
        buy.text = null;

        Add.gameObject.SetActive(false);
        EmptyText.gameObject.SetActive(true);
    }

    public void AddItemToTable()
    {
        // Slot 1 is filled first; slot 2 is used only when slot 1 holds an item. With both full,
        // the item stays in the inventory.
        if (slot1.item == null)
        {
            // Price 0 marks the sell price as not set. The position number (1 or 2) tells
            // TableSlot which table fields to reset on removal.
            slot1.AddTableItem(item, 0, 1);
            Interakcia interakciaScript = SetTable.AktStol.GetComponent<Interakcia>();
            interakciaScript.AddItemToTableInv1(item);
            // The inventory removal comes after the item reference has been given to both the slot
            // and the table.
            Inventory.instance.Remove(item);
        }
        else if (slot2.item == null)
        {
            slot2.AddTableItem(item, 0, 2);
            Interakcia interakciaScript = SetTable.AktStol.GetComponent<Interakcia>();
            interakciaScript.AddItemToTableInv2(item);
            Inventory.instance.Remove(item);
        }
        else
        {
            Debug.Log("Plný stôl");
        }
        
    }



}
