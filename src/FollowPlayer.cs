using UnityEngine;

public class FollowPlayer : MonoBehaviour
{
   public Transform jucator;
    public Vector3 offset;
   
    // Update is called once per frame
    void Update()
    {
        // Fixed world offset, so the camera keeps its direction while the ball rolls.
        transform.position = jucator.position + offset;
    }
}
