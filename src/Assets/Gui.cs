using UnityEngine;
using TMPro;

public class Gui : MonoBehaviour
{
    
    private TextMeshPro t;
public TrashChanger tc;
    void Awake()
    {
        t= GetComponent<TextMeshPro>();
    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilt every frame so the display tracks TrashChanger.score directly.
        t.text = "Score: " + tc.score;
    }
}
