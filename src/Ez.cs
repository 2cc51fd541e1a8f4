using UnityEngine;

public class Ez : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // 5 is not greater than 123, so this logs the B output. Equal values also log B.
        Priklad(5, 123);
    }

    void Priklad(int a, int b)
    {
        if (a > b)
        {
            Debug.Log("výstup A:" + a);
        }
        else 
        {
            Debug.Log("výstup B:" + b);
        }
    }
}
