/*
 * Moves the player's CharacterController each frame from input. Horizontal movement follows the
 * player's facing, and sideways input is halved while airborne. A separate vertical velocity
 * builds up from gravity and jumps. Jumps refill whenever the player is grounded, and SetNumJumps
 * changes how many are allowed.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public float speed;

    public float jump;
    public float gravity;

    public float jumpSpeedMod;
    private float moveSpeed;

    private CharacterController cc;
    private Vector3 velocity;

    private int numJumps;
    private int jumpsRemaining;
    private bool hasJumped;

    // Start is called before the first frame update
    void Start()
    {
        cc = GetComponent<CharacterController>();

        numJumps = 1;
        moveSpeed = speed;
        jumpsRemaining = numJumps;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 move = Vector3.zero;

        if (cc.isGrounded)
        {
            move = transform.right * Input.GetAxis("Horizontal") + transform.forward * Input.GetAxis("Vertical");
        } else
        {
            move = transform.right * (Input.GetAxis("Horizontal") / 2.0f) + transform.forward * Input.GetAxis("Vertical");
        }

        // While grounded, falling speed is held at a small constant push instead of growing every
        // frame.
        if (cc.isGrounded && velocity.y < 0)
        {
            velocity.y = -2.0f;
        }

        if (cc.isGrounded)
        {
            moveSpeed = speed;
            jumpsRemaining = numJumps;
        }

        if (Input.GetButtonDown("Jump"))
        {
            if (cc.isGrounded || jumpsRemaining > 0)
            {
                // Gravity must be negative for a real result; with jump 2 and gravity -9.81 this
                // gives sqrt(39.24), about 6.26.
                velocity.y = Mathf.Sqrt(jump * -2.0f * gravity);
                jumpsRemaining -= 1;
                // The boosted speed lasts until the next grounded frame resets it.
                moveSpeed = speed * jumpSpeedMod;
            }
        }

        cc.Move(move * moveSpeed * Time.deltaTime);
        velocity.y += gravity * Time.deltaTime;
        cc.Move(velocity * Time.deltaTime);
    }

    public void SetNumJumps(int jumps)
    {
        numJumps = jumps;
    }

    
}
