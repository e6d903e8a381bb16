using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelNametagScript : MonoBehaviour
{
    private float hideNameTimer;

    // Start is called before the first frame update
    void Start()
    {
        transform.GetComponent<TMPro.TextMeshPro>().SetText(SceneManager.GetActiveScene().name.ToUpper());
        // Name shows for 2.5 seconds after the scene loads, then is cleared.
        hideNameTimer = 2.5f;
    }

    // Update is called once per frame
    void Update()
    {
        hideNameTimer -= Time.deltaTime;
        if (hideNameTimer < 0.0f)
        {
            // Runs every frame once expired; clearing to empty text repeatedly has no further
            // effect.
            transform.GetComponent<TMPro.TextMeshPro>().SetText("");
        }
    }
}
