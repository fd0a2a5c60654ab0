/*
 * Logs an elimination message when the Rigidbody's height equals limitY exactly; the break limits
 * the loop to one pass.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ComportamentMinge1 : MonoBehaviour
{
   
    public float limitY = -2f;
    public Rigidbody r;

    void iUpdate()
    {
        while(r.position.y == limitY)
        {
            Debug.Log("Minge 1 - eliminata");
               break;
        }
        
    }
}
