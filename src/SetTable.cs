/*
 * Registers itself as a singleton and numbers each table's Interakcia by its array index. It
 * exposes the tables and the currently open table through static fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetTable : MonoBehaviour
{
    #region Singleton
    public static SetTable instance;
    public static GameObject AktStol;
    public GameObject[] stoly;
    public static GameObject[] stolyx;
    Interakcia interakciaSkript;
    void Awake()
    {
        if (instance != null)
        {
            Debug.LogWarning("More than one instance of Invenotry found!");
            return;
        }
        instance = this;
        // The loop starts at 1, so stoly[0] keeps its own cisloStol. TableSetUI adds one when
        // displaying, so index 1 shows "Table 2".
        for(int i = 1; i < stoly.Length; i++)
        {
            interakciaSkript = stoly[i].GetComponent<Interakcia>();
            interakciaSkript.cisloStol = i;
        }
        stolyx = stoly;
    }

    #endregion
}
