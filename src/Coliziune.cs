/*
 * When this object collides with an object whose collider is named exactly "Minge", it finds the
 * scene's GameManager and ends the game.
 */
using UnityEngine;

public class Coliziune : MonoBehaviour
{
    
    public PlayerMovement movement;

    public GameManager gameManager;
    private void OnCollisionEnter(Collision collisionInfo)
    {
        if (collisionInfo.collider.name  == "Minge")
        {
            Debug.Log("am lovit  obstacolul");
            FindObjectOfType<GameManager>().EndGame();
        }
        
    }
}
