/*
 * Turns mouse clicks into movement for the attached PlayerMotor. A left click on movementMask
 * layers walks to the hit point and drops any focus. A right click on any collider walks there
 * and, if the collider has an Interactable, focuses it so the motor follows it. SetFocus and
 * RemoveFocus change the focused object and the motor's follow state together.
 */
using UnityEngine;

[RequireComponent(typeof(PlayerMotor))]
public class PlayerController : MonoBehaviour
{
    public Interactable focus;

    public LayerMask movementMask;

    Camera cam;
    PlayerMotor motor;

    // Start is called before the first frame update
    void Start()
    {
        cam = Camera.main;
        motor = GetComponent<PlayerMotor>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0)) 
        {
            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            // Both raycasts reach at most 100 units. Left clicks that hit nothing in movementMask
            // are ignored.
            if (Physics.Raycast(ray, out hit, 100, movementMask))
            { 
                motor.MoveToPoint(hit.point);

                RemoveFocus();
            }
        }

        if (Input.GetMouseButtonDown(1))
        {
            Ray ray = cam.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 100))
            {
                // The move is issued even without an Interactable. When one is focused, the
                // motor's Update then re-aims at it each frame.
                motor.MoveToPoint(hit.point);

                Interactable interactable = hit.collider.GetComponent<Interactable>();
                if (interactable != null)
                {
                    SetFocus(interactable);
                }

            }
        }
    }

    void SetFocus(Interactable newFocus)
    {
        // Refocusing the same object skips OnDefocused and FollowTarget but still calls OnFocused
        // again.
        if (newFocus != focus)
        {
            if (focus != null)
                focus.OnDefocused();

            focus = newFocus;
            motor.FollowTarget(newFocus);
        }
        newFocus.OnFocused(transform);
    }

    void RemoveFocus()
    {
        // The motor stops following even when nothing was focused, which resets its stopping
        // distance and rotation.
        if (focus != null)
            focus.OnDefocused();

        focus = null;
        motor.StopFollowingTarget();
    }
}
