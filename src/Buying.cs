/*
 * Handles buying the item shown in one shop slot. It checks the player's coins and free inventory
 * space through the Money and Inventory singletons, then adds the item, takes its price, plays the
 * till sound and flashes a short message. Red messages report failures and green ones report
 * success, and each is cleared by its own coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Script ktory sa stara o mechaniku nakupu v shope
public class Buying : MonoBehaviour
{

    // Gameobject na ktory je slot kupany priradeny
    public GameObject ItemSlot;
    public Text InvSlotsUI, RedText, GreenText;

    private ShopSlot slot;
    private string UItext;
    

    void Start()
    {
        // Cached once, but Buy reads slot.item at click time, so the slot's item can change after
        // Start.
        slot = ItemSlot.GetComponent<ShopSlot>();
        
        UpdateInvSlostUI();
    }



    // ---- FUNCTIONS ----
    // Kupenie itemu ak je dostatok penegi a v inventore je dost miesta
    public void Buy()
    {

        // Money is checked before space, so a player short of coins sees the money message even
        // when the inventory is full.
        if (slot.item.buy <= Money.instance.coins)
        {
          if(Inventory.instance.items.Count < Inventory.instance.space)
            {
                Inventory.instance.Add(slot.item);
                Money.instance.substractCoins(slot.item.buy);
                UpdateInvSlostUI();
                UItext = "+1 " + slot.item.name;
                Zvuk.instance.PrehrajPokladnu();
                StartCoroutine(CakajZ(UItext));
            }

          else
            {
                UItext = "Inventory is full!";
                StartCoroutine(Cakaj(UItext));
            }

        }

        else
        {
            UItext = "Not enought money!";
            StartCoroutine(Cakaj(UItext));
            
        }

    }
    // Aktualizovanie UI inventaru.
    public void UpdateInvSlostUI()
    {
        InvSlotsUI.text = "Inventory slots: " + Inventory.instance.items.Count + "/" + Inventory.instance.space;
    }
    // Napis v UI
    private IEnumerator Cakaj(string napis)
    {
        RedText.text = napis;
        yield return new WaitForSeconds(1.0f);
        RedText.text = string.Empty;
        yield break;
    }

    private IEnumerator CakajZ(string napis)
    {
        GreenText.text = napis;
        yield return new WaitForSeconds(.5f);
        GreenText.text = string.Empty;
        yield break;
    }
}
