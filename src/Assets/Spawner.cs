/*
 * Spawns a random one of five item prefabs at a random x every 120 frames and, on those same
 * frames, reloads the current scene once hp is zero or less.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Spawner : MonoBehaviour
{
    /// <summary>
    /// Frames until the next spawn; starting at 1 makes the first spawn happen on the first Update.
    /// </summary>
    private int buffer;
    public int hp = 100;


    public GameObject wBottle;
    public GameObject gBottle;
    public GameObject battery;
    public GameObject book;
    public GameObject apple;
    private int rng;

    // Start is called before the first frame update
    void Start()
    {
        
        buffer = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (buffer > 0)
        {
            buffer--;
        }
        if (buffer == 0)
        {
            
        // Integer Range excludes its upper bound, so rng is 0 to 99: wBottle gets 26 values,
        // gBottle 25, battery 25, book 15 and apple 9.
        rng= Random.Range(0,100);
            
            
            if (rng <= 25)
            {
                // x is an integer from -7 to 6.
                Instantiate(wBottle, new Vector3(Random.Range(-7, 7), transform.position.y, transform.position.z), transform.rotation);
            }
            else if (rng <= 50)
            {
                Instantiate(gBottle, new Vector3(Random.Range(-7, 7), transform.position.y, transform.position.z), transform.rotation);
            }
            else if (rng <= 75)
            {
                Instantiate(battery, new Vector3(Random.Range(-7, 7), transform.position.y, transform.position.z), transform.rotation);

            }
            else if (rng <= 90)
            {
                Instantiate(book, new Vector3(Random.Range(-7, 7), transform.position.y, transform.position.z), transform.rotation);

            }
            else if (rng <= 100)
            {
                Instantiate(apple, new Vector3(Random.Range(-7, 7), transform.position.y, transform.position.z), transform.rotation);

            }

            
            buffer = 120;
            Debug.Log(hp);
            // Checked only on spawn frames, so a reload can trail the hp drop by up to 120 frames.
            if (hp <= 0)
            {
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
            }

        }
        
        
    }
    public void LoseHP()
    {
        hp -= 10;
    }
}
