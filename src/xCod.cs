using UnityEngine;

using UnityEngine.UI;

public class xCod : MonoBehaviour
{
    public Transform jucator;

    public Text  x;

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame with the default float formatting.
        x.text = jucator.position.x.ToString();
    }
}
