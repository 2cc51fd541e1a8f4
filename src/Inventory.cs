/*
 * Holds the owned items in a single shared instance. Add and Remove change the list, then notify
 * every method attached to onItemChangedCallback so the UI can redraw.
 */
using System.Collections.Generic;
using UnityEngine;

public class Inventory : MonoBehaviour
{
    #region Singleton

    public static Inventory instance;

    void Awake()
    {
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of Inventory found!");
            return;
        }
        instance = this;
    }

    #endregion

    public delegate void OnItemChanged();
    // InventoryUITable sa sem prihlasi, aby sa UI obnovilo po kazdej zmene
    public OnItemChanged onItemChangedCallback;

    public int space = 10;
    public List<Item> items = new List<Item>();

    public void Add(Item item)
    {
        items.Add(item);
        if (onItemChangedCallback != null)
            onItemChangedCallback.Invoke();
    }

    public void Remove(Item item)
    {
        // Only the first matching entry is removed, and an absent item changes nothing, but the
        // callback still fires.
        items.Remove(item);
        if (onItemChangedCallback != null)
            onItemChangedCallback.Invoke();
    }
}
