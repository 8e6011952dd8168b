using UnityEngine;
using TMPro;

public class Gui1 : MonoBehaviour
{
    private TextMeshPro t;
public Spawner s;
    void Awake()
    {
        t= GetComponent<TextMeshPro>();
    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilt every frame from Spawner.hp; needs a TextMeshPro here.
        t.text = "HP: " + s.hp;
    }
}
