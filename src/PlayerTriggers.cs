/*
 * Reacts to the trigger volumes the player enters. A DoubleJump pickup hides that powerup, puts
 * back any powerup already held, shows the mask overlay and grants two jumps for the powerup's
 * time. A win volume loads the scene it names, and a death volume reloads the current scene.
 * Update counts the timer down and then restores one jump.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerTriggers : MonoBehaviour
{
    private GameObject currentPowerup;
    private float currentPowerupTime;

    public GameObject maskOverlay;
    // Start is called before the first frame update
    void Start()
    {
        currentPowerup = null;

        maskOverlay.GetComponent<Renderer>().enabled = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "DoubleJump")
        {
            maskOverlay.GetComponent<Renderer>().enabled = true;
            other.GetComponent<PowerupScript>().DisablePowerup();
            // Only one powerup is held at a time, so the earlier one reappears in the level and
            // can be collected again.
            if (currentPowerup != null)
            {
                currentPowerup.GetComponent<PowerupScript>().EnablePowerup();
            }
            currentPowerup = other.gameObject;
            // The timer restarts from the new powerup's time instead of adding to what remains.
            currentPowerupTime = other.GetComponent<PowerupScript>().GetTime();

            transform.GetComponent<PlayerMovement>().SetNumJumps(2);
        } else if (other.gameObject.tag == "WinVolume")
        {
            SceneManager.LoadScene(other.gameObject.GetComponent<WinVolumeScript>().GetNextLevel());
        } else if (other.gameObject.tag == "DeathVolume")
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // With a time of zero or less the countdown never runs, so the effect stays until another
        // pickup.
        if (currentPowerupTime > 0.0f)
        {
            currentPowerupTime -= Time.deltaTime;

            if (currentPowerupTime <= 0.0f)
            {
                if (currentPowerup != null)
                {
                    transform.GetComponent<PlayerMovement>().SetNumJumps(1);
                    maskOverlay.GetComponent<Renderer>().enabled = false;
                    currentPowerup.GetComponent<PowerupScript>().EnablePowerup();
                    currentPowerup = null;
                }
            }
        }
    }
}
