using UnityEngine;

public class UpdateShopUI : MonoBehaviour
{

    #region Singleton

    public static UpdateShopUI instance;

    void Awake()
    {
        // Ziskanie slotov z UI uz v Awake, lebo XP a StartLoadData volaju UpdateUI vo svojom Start
        slots = itemsParent.GetComponentsInChildren<ShopSlot>();
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of UpdateShopUI found!");
            return;
        }
            instance = this;
    }

    #endregion




	public Transform itemsParent;
    ShopSlot[] slots;

	// Use this for initialization
	void Start () {
    
        UpdateUI();
	}


    public void UpdateUI()
    {
        for (int i = 0; i < slots.Length ; i++)
        {
                slots[i].NastavShopSlot();
        }
    }



}
