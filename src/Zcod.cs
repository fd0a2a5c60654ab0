using UnityEngine;
using UnityEngine.UI;

public class Zcod : MonoBehaviour
{
    public Transform jucator;

    public Text  zz;
    
    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame from the same player transform as the X and Y readouts.
        zz.text = jucator.position.z.ToString();

    }
}
