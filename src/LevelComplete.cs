using UnityEngine;
using UnityEngine.SceneManagement;




public class LevelComplete : MonoBehaviour
{
    public void LoadNextLevel()
    { GameManager gm = GameObject.FindObjectOfType<GameManager>();
        // Calling a coroutine method without StartCoroutine does not run its body.
        gm.ExampleCoroutine();
        SceneManager.LoadScene(2);
    }
}
