/*
 * Fills one shop slot's UI from its Item, depending on whether the player's XP level has reached
 * the item's level. An unlocked item shows popularity, price and the buy button on a white
 * background. A locked one, for example level 5 at player level 3, shows "Need LVL: 5!" on a grey
 * background with the button hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopSlot : MonoBehaviour {

    public Image icon;
    public Text namex, popularity, buy;
	public Button buyButton;
	public Text LvlText;
    public Image pozadieSlotu;

    public Item item;

	//Nastavenie UI
	public void NastavShopSlot()
	{
		if (item.level <= XP.instance.level) {
			namex.text = "Name: " + item.name;
			popularity.text = "Popularity: " + item.popularity.ToString();
			buy.text = "Price: " + item.buy.ToString() + " $";
            pozadieSlotu.color = new Color32(255, 255, 255, 255);
			icon.sprite = item.icon;
			icon.enabled = true;
			buyButton.gameObject.SetActive (true);
			LvlText.gameObject.SetActive (false);
		}
		else {
			namex.text = "Name: " + item.name;
			LvlText.gameObject.SetActive (true);
			LvlText.text = "Need LVL: " + item.level + "!";
			popularity.text = string.Empty;
			buy.text = string.Empty;
            pozadieSlotu.color = new Color32(240, 240, 240, 255);
            buyButton.gameObject.SetActive (false);
			icon.sprite = item.icon;
			icon.enabled = true;
		}
	}




}
