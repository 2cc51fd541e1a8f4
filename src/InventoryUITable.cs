/*
 * Mirrors the inventory list into the InventorySlotTable rows under itemsParent. Row i shows item
 * i, and rows past the item count are cleared. Start subscribes UpdateUI to the inventory's change
 * callback and does one initial fill. Items beyond the number of rows are not shown.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class InventoryUITable : MonoBehaviour
{
    #region Singleton

    public static InventoryUITable instance;

    void Awake()
    {
        // A second instance leaves the first one in `instance` but still runs its own Start.
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of InventoryUITable found!");
            return;
        }
        instance = this;
    }
    #endregion


    public Transform itemsParent;




    Inventory inventory;
    InventorySlotTable[] slots;

    // Start is called before the first frame update
    void Start()
    {
        inventory = Inventory.instance;
        inventory.onItemChangedCallback += UpdateUI;

        // Rows are collected in hierarchy order, so child order decides which item lands in which
        // row.
        slots = itemsParent.GetComponentsInChildren<InventorySlotTable>();
        for (int i = 0; i < slots.Length; i++)
        {
            if (i < inventory.items.Count)
            {
                slots[i].AddItem(inventory.items[i]);
            }
            else
            {
                slots[i].ClearSlot();
            }

        }
    }

    public void UpdateUI()
    {

        for (int i = 0; i < slots.Length; i++)
        {
            if (i < inventory.items.Count)
            {
                slots[i].AddItem(inventory.items[i]);
            }
            else
            {
                slots[i].ClearSlot();
            }

        }
    }
}
