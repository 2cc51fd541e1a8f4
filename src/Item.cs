using UnityEngine;

// Predmet z databazy (Save.items): tovar do obchodu alebo zariadenie shopu
public class Item : ScriptableObject
{
    public Sprite icon;
    public GameObject prefab;
    public int buy;
    public int popularity;
    public int level;
}
