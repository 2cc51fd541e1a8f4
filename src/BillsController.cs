/*
 * Holds the shop's bills in a single instance reached through the static field; ShowBillsUI writes
 * the number to the bills text as plain digits.
 */
using UnityEngine;
using UnityEngine.UI;

public class BillsController : MonoBehaviour
{
    #region Singleton

    public static BillsController instance;

    void Awake()
    {
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of BillsController found!");
            return;
        }
        instance = this;
    }

    #endregion

    public int bills;
    public Text billsText;

    public void ShowBillsUI()
    {
        billsText.text = bills.ToString();
    }
}
