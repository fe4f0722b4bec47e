using UnityEngine;

/// <summary>
/// The player's movement on TheGuy. The level-start components set isReverse, isGravity, bigJump
/// and gravityScaler, and every frame reads them.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public float moveSpeed = 5f;
    public float bigJump = 20f;
    public float gravityScaler = 1f;
    public bool isReverse;
    public bool isGravity;
    private Rigidbody2D rb;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        float move = Input.GetAxisRaw("Horizontal");
        if (isReverse)
        {
            move = -move;
        }
        // isGravity turns gravity upside down, so the jump goes down too.
        float side = isGravity ? -1f : 1f;
        rb.gravityScale = gravityScaler * side;

        Vector2 velocity = new Vector2(move * moveSpeed, rb.velocity.y);
        if (Input.GetButtonDown("Jump"))
        {
            velocity.y = bigJump * side;
        }
        rb.velocity = velocity;
    }
}
