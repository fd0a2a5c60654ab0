using UnityEngine;
using UnityEngine.UI;

public class Ycod : MonoBehaviour
{
    public Transform jucator;
    public Text yy;

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame; shows the height that PlayerMovement compares against -1.
        yy.text = jucator.position.y.ToString();
    }
}
