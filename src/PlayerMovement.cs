/*
 * On each physics step, d and a push the Rigidbody along x, and w and s push it along z. The game
 * ends once the Rigidbody drops below a height of -1.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public float forwardForce = 100f;
    public Rigidbody rb;


    void FixedUpdate()
    {
        if (Input.GetKey("d"))
        {
            // The force is scaled by the step length. With 100 and the default 0.02 step, each
            // push is 2.
            rb.AddForce(forwardForce * Time.deltaTime, 0, 0);
        }
        if (Input.GetKey("a"))
        {
            rb.AddForce(-forwardForce * Time.deltaTime, 0, 0);
        }

        if (Input.GetKey("w"))
        {
            rb.AddForce(0, 0, forwardForce * Time.deltaTime);
        }
        if (Input.GetKey("s"))
        {
            rb.AddForce(0, 0, -forwardForce * Time.deltaTime);
        }
        // This check runs on every step while the body falls, but EndGame's flag lets only the
        // first call act.
        if (rb.position.y < -1f)
            FindObjectOfType<GameManager>().EndGame();

    }
}
