using UnityEngine;
using UnityEngine.SceneManagement;
public class Transition : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // Holding, not just pressing, the left button loads the next scene.
        if (Input.GetMouseButton(0)){
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }
}
