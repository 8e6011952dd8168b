using UnityEngine;

public class Movement : MonoBehaviour
{
    private Rigidbody2D rb;
    private float ms = 20f;
    float moveIn;


    // Start is called before the first frame update
    void Start()
    {

        rb = GetComponent<Rigidbody2D>();
        
    }

    // Update is called once per frame
    void Update()
    {
        moveIn = Input.GetAxis("Horizontal");
        rb.velocity = new Vector2(moveIn * ms, rb.velocity.y);
        // Rotation accumulates every frame the axis is held and never returns upright.
        transform.Rotate(0, 0, moveIn * -20);

        Vector3 v = transform.position;
        // Keeps x within -8..8.
        v.x = Mathf.Clamp(transform.position.x, -8f, 8f);
        transform.position= v;
    }
}
