/*
 * Acts as a player-controlled bin: keys 1 to 5 switch its sprite, which decides which item tag it
 * accepts, and each Update it snaps to w's x, clamped to -8..8. On trigger contact, a matching tag
 * destroys the item and adds a point to score, which Gui displays; any other tag, while one of the
 * five sprites is shown, destroys the item and calls LoseHP on s.
 */
using UnityEngine;

public class TrashChanger : MonoBehaviour
{


    /// <summary>
    /// Not serialized: filled in Start from the renderer's starting sprite, so bin 1 is whatever
    /// sprite the scene assigns.
    /// </summary>
    private Sprite c1;
    [SerializeField]
    Sprite c2;
    
    [SerializeField]
    Sprite c3;
    [SerializeField]
    Sprite c4;
    [SerializeField]
    Sprite c5;
    private SpriteRenderer sp;
    public Transform w;
    public Spawner s;
    public Movement m;
    public int score;
    // Start is called before the first frame update
    void Start()
    {
        sp = GetComponent<SpriteRenderer>();
        c1 = sp.sprite;

    }

    // Update is called once per frame
    void Update()
    {
        // An else-if chain, so if several number keys go down in the same frame only the lowest
        // one applies.
        if (Input.GetKeyDown(KeyCode.Alpha1))
    {
        sp.sprite = c1;
    }
    else if (Input.GetKeyDown(KeyCode.Alpha2))
    {
        sp.sprite = c2;
    }
    else if (Input.GetKeyDown(KeyCode.Alpha3))
    {
        sp.sprite = c3;
        }
    else if (Input.GetKeyDown(KeyCode.Alpha4))
    {
        sp.sprite = c4;
            }
            else if (Input.GetKeyDown(KeyCode.Alpha5))
            {
                sp.sprite = c5;
            }

        // Assigning a Vector2 sets z to 0; x is then clamped, so w at x = 9.5 puts the bin at 8.
        transform.position = new Vector2(w.position.x,transform.position.y);
        Vector3 v = transform.position;
        v.x = Mathf.Clamp(transform.position.x, -8f, 8f);
        transform.position = v;



    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Sprites are compared by reference; if the current sprite is none of c1..c5, the item is
        // neither destroyed nor scored.
        if (sp.sprite == c1)
        {
            if(collision.gameObject.tag == "wBottle")
            {
                Destroy(collision.gameObject);
                    score++;
            }
            else
            {
                Destroy(collision.gameObject);
                s.LoseHP();
            }
        
        }
        if (sp.sprite == c2)
        {
                if (collision.gameObject.tag == "gBottle")
                {
                    Destroy(collision.gameObject);
                    score++;
                }
                else
                {
                Destroy(collision.gameObject);
                s.LoseHP();
            }
        }
        if (sp.sprite == c3)
        {
                if (collision.gameObject.tag == "battery")
                {
                    Destroy(collision.gameObject);
                    score++;
                }
                else
                {
                    Destroy(collision.gameObject);
                    s.LoseHP();
                }
            }
        if (sp.sprite == c4)
        {
                if (collision.gameObject.tag == "tuin")
                {
                    Destroy(collision.gameObject);
                    score++;
                }
                else
                {
                    Destroy(collision.gameObject);
                    s.LoseHP();
                }
            }
        if (sp.sprite == c5)
        {
                if (collision.gameObject.tag == "paper")
                {
                    Destroy(collision.gameObject);
                    score++;
                }
                else
                {
                    Destroy(collision.gameObject);
                    s.LoseHP();
                }
            }

        
    }
}
