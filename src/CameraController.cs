/*
 * Orbits a camera around a target. Update turns scroll-wheel input into a clamped zoom and
 * horizontal input into a yaw angle. LateUpdate then places the camera from those values, after
 * the target has moved this frame.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public Transform target;
    public Vector3 offset;
    public float zoomSpeed = 4f;
    public float minZoom = 5f;
    public float maxZoom = 15f;
    public float pitch = 2f;
    public float yawSpeed = 100f;

    private float currentZoom = 10f;
    private float currentYaw = 0f;

    // Update is called once per frame
    void Update()
    {
        currentZoom -= Input.GetAxis("Mouse ScrollWheel") * zoomSpeed;
        currentZoom = Mathf.Clamp(currentZoom, minZoom, maxZoom);

        currentYaw -= Input.GetAxis("Horizontal") * yawSpeed * Time.deltaTime;
    }

    private void LateUpdate()
    {
        // The camera is placed by subtracting the offset scaled by zoom from the target position.
        // For example, offset (0,-1,1) at zoom 10 puts the camera 10 units above and 10 units
        // behind the target along -z.
        transform.position = target.position - offset * currentZoom;
        transform.LookAt(target.position + Vector3.up * pitch);

        // The camera is turned currentYaw degrees about the vertical axis through the target,
        // after LookAt. This keeps it facing the target.
        transform.RotateAround(target.position, Vector3.up, currentYaw);
    }
}
