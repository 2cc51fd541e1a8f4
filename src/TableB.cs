using UnityEngine;

// Sedi na paneli stola; Interakcia ho otvori po kliknuti na stol
public class TableB : MonoBehaviour
{
    public void OtvorTable()
    {
        gameObject.SetActive(true);
    }
}
