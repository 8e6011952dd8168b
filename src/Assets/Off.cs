/*
 * Destroys whatever enters its trigger and costs the linked spawner 10 HP.
 */
using UnityEngine;

public class Off : MonoBehaviour
{
    public Spawner s;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        Destroy(collision.gameObject);
        s.LoseHP();
    }
}
