using UnityEngine;

// Objekt, ku ktoremu hrac po pravom kliku ide (PlayerController, PlayerMotor)
public class Interactable : MonoBehaviour
{
    public float radius = 3f;
    public Transform interactionTransform;

    Transform player;

    public void OnFocused(Transform playerTransform)
    {
        player = playerTransform;
    }

    public void OnDefocused()
    {
        player = null;
    }
}
