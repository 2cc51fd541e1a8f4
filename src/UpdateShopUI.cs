using UnityEngine;

public class UpdateShopUI : MonoBehaviour
{

    #region Singleton

    public static UpdateShopUI instance;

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
    ShopSlot[] slots;

	// Use this for initialization
	void Start () {
        // Ziskanie slotov z UI a vypis na display
        slots = itemsParent.GetComponentsInChildren<ShopSlot>();
    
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
