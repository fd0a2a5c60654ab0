/*
 * Starts the GameManager's delayed switch to level2, then at once loads the scene at build index
 * 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;




public class LevelComplete : MonoBehaviour
{
    public void LoadNextLevel()
    { GameManager gm = GameObject.FindObjectOfType<GameManager>();
        gm.StartCoroutine(gm.WaitAndLoadScene("level2"));
        SceneManager.LoadScene(2);
    }
}
