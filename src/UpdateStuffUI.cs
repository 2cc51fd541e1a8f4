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
        // Slots are collected in Awake, before any Start, because XP and StartLoadData call UpdateUI from theirs.
        slots = itemsParent.GetComponentsInChildren<StuffSlot>();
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
