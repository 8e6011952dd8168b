using UnityEngine;

public class MovementTrash : MonoBehaviour
{
    private Rigidbody2D rb;
    private float speed = -2f;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // Forces a constant fall of 2 units/s each frame, keeping horizontal velocity.
        rb.velocity = new Vector2(rb.velocity.x, speed);
    }
}
