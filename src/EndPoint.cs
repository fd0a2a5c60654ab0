/*
 * Whenever any collider enters this trigger, it tells the assigned GameManager to complete the
 * level.
 */
using UnityEngine;

public class EndPoint : MonoBehaviour
{
    public GameManager gameManager;

    void OnTriggerEnter()
    {
        gameManager.CompleteLevel();
    }
}
