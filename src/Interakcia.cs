/*
 * Holds one table's two item positions and keeps their 3D models in step. AddItemToTableInv1/2
 * store an item and set its flag to 1. Update then spawns the prefab at the matching placement
 * point and sets the flag to 2. A flag of 0, set by TableSlot on removal, destroys the model.
 * Clicking the table loads its items and prices into the table UI and records it in
 * SetTable.AktStol for the slot buttons.
 */
using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.UI;

public class Interakcia : MonoBehaviour
{
    public GameObject ButtonController;
    TableB tableButtonScript;
    public int cisloStol;
    public Item pozicia1;
    public int price1;
    public Item pozicia2;
    public int price2;
    public GameObject poziciaNaStole1;
    public GameObject poziciaNaStole2;
    public GameObject TentoStol;
    /// <summary>
    /// The flags mean 1 = spawn the model, 2 = model is current, 0 = remove the model. Starting at
    /// 2 means nothing spawns until an item is added.
    /// </summary>
    public int onTable1 = 2;
    public int onTable2 = 2;
    public GameObject TableUIController;
    TableSetUI TableUIscript;
    GameObject itemNaStole1;
    GameObject itemNaStole2;
    void Start()
    {
        tableButtonScript = ButtonController.GetComponent<TableB>();
        TableUIscript = TableUIController.GetComponent<TableSetUI>();
    }

    // Update is called once per frame
    void Update()
    {
        if (pozicia1 != null && onTable1 == 1)
        {
            // Any existing model is destroyed first, so replacing an item swaps the model instead
            // of stacking two.
            if (itemNaStole1 != null)
            {
                Destroy(itemNaStole1);
            }

            itemNaStole1 = Instantiate(pozicia1.prefab, poziciaNaStole1.transform);
            // Setting 2 makes the spawn run once per added item rather than every frame.
            onTable1 = 2;

        }
        else if(onTable1 == 0)
        {
            // The flag stays 0, so this check repeats each frame. Once the destroyed object reads
            // as null, later frames do nothing.
            if (itemNaStole1 != null)
            {
                Destroy(itemNaStole1);
            }
        }

        if (pozicia2 != null && onTable2 == 1)
        {
            if (itemNaStole2 != null)
            {
                Destroy(itemNaStole2);
            }

            itemNaStole2 = Instantiate(pozicia2.prefab, poziciaNaStole2.transform);
            onTable2 = 2;

        }
        else if(onTable2 == 0)
        {
            if (itemNaStole2 != null) 
            { 
                Destroy(itemNaStole2);
            }
        }
    }

    void OnMouseUp()
    {
            // The prices passed are the ones stored here. AddItemToTableInv resets them to 0,
            // which TableSlot shows as not set.
            TableUIscript.NastavStolUI(pozicia1, price1, pozicia2, price2);
            TableUIscript.NastavCisloStolu(cisloStol);
            tableButtonScript.OtvorTable();
            // InventorySlotTable and TableSlot find the table through AktStol, so it must point
            // here before their buttons are used.
            SetTable.AktStol = TentoStol;
    }
    public void AddItemToTableInv1(Item newItem)
    {
        pozicia1 = newItem;
        price1 = 0;
        onTable1 = 1;
    }

    public void AddItemToTableInv2(Item newItem)
    {
        pozicia2 = newItem;
        price2 = 0;
        onTable2 = 1;
    }

}
