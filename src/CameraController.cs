using UnityEngine;

public class CameraController : MonoBehaviour
{
    public float sensitivity;
    private float xRot;

    // Start is called before the first frame update
    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
    }

    // Update is called once per frame
    void Update()
    {
        float mouseX = Input.GetAxis("Mouse X") * sensitivity;
        float mouseY = Input.GetAxis("Mouse Y") * sensitivity;

        xRot -= mouseY;
        // Pitch is clamped so the view cannot flip past straight up or straight down.
        xRot = Mathf.Clamp(xRot, -90.0f, 90.0f);

        // Roll tilts slightly with strafe input, up to 3 degrees at full horizontal axis.
        transform.localRotation = Quaternion.Euler(xRot, 0, Input.GetAxis("Horizontal") * 3);
        // Yaw turns the parent body rather than the camera, so movement directions follow where
        // the player looks.
        transform.parent.Rotate(Vector3.up * mouseX);
    }
}
