using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Refreshes every StuffSlot found under itemsParent.
/// </summary>
public class UpdateStuffUI : MonoBehaviour
{
    #region Singleton

    public static UpdateStuffUI instance;

    void Awake()
    {
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of UpdateShopUI found!");
            return;
        }
        instance = this;
    }

    #endregion
    public Transform itemsParent;
    
    StuffSlot[] slots;

    void Start()
    {
        // Slots are collected once here, so UpdateUI throws if it is called before this Start.
        slots = itemsParent.GetComponentsInChildren<StuffSlot>();
        UpdateUI();
    }

    public void UpdateUI()
    {
       for (int i = 0; i < slots.Length; i++)
        {
                slots[i].NastavStuffSlot();

        }
    }
}
