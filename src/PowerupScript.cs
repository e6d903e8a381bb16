/*
 * Bobs the pickup between its start height and 0.1 units above it and spins it in place.
 * DisablePowerup and EnablePowerup switch its collider and three renderers off and on, so
 * PlayerTriggers can hide and restore it without destroying it.
 */
using UnityEngine;

public class PowerupScript : MonoBehaviour
{
    public Transform model;
    public float time;

    private float originYpos;
    private bool moveUp;

    public GameObject mask1;
    public GameObject mask2;

    // Start is called before the first frame update
    void Start()
    {
        originYpos = transform.position.y;
        moveUp = true;
        transform.position += new Vector3(0.0f, 0.001f, 0.0f);
    }

    // Update is called once per frame
    void Update()
    {
        // Steps are 0.001 units, so each half of the bob takes about 100 frames.
        if (transform.position.y > originYpos + 0.1f)
        {
            moveUp = false;
        }
        else if (transform.position.y < originYpos)
        {
            moveUp = true;
        }

        if (moveUp)
        {
            transform.position += new Vector3(0.0f, 0.001f, 0.0f);
        } else
        {
            transform.position -= new Vector3(0.0f, 0.001f, 0.0f);
        }

        // Bob and spin are per frame, not scaled by deltaTime, so their speed follows the frame
        // rate.
        transform.Rotate(0.0f, 1.0f, 0.0f);
    }

    public void DisablePowerup()
    {
        transform.GetComponent<SphereCollider>().enabled = false;
        model.GetComponent<Renderer>().enabled = false;
        mask1.GetComponent<Renderer>().enabled = false;
        mask2.GetComponent<Renderer>().enabled = false;
    }

    public void EnablePowerup()
    {
        transform.GetComponent<SphereCollider>().enabled = true;
        model.GetComponent<Renderer>().enabled = true;
        mask1.GetComponent<Renderer>().enabled = true;
        mask2.GetComponent<Renderer>().enabled = true;

    }

    public float GetTime()
    {
        return time;
    }
}
