using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuCameraScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Fire1"))
        {
            // Scene name must match an entry in the build settings or loading fails.
            SceneManager.LoadScene("Hall Monitor");
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Has no effect in the editor, only in a built player.
            Application.Quit();
        }
    }
}
