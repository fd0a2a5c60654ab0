using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuScript : MonoBehaviour
{
    /// <summary>
    /// Static, so it survives scene loads; LoadMenu clears it as Resume does.
    /// </summary>
    public static bool GameIsPaused = false;

    public GameObject pauseMenuUI;



    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GameIsPaused)
            {
                Resume();
            }
            else
            {
                Pause();
            }
        }
    }

    public void Resume()
    {
        pauseMenuUI.SetActive(false);
        Time.timeScale = 1f;
        GameIsPaused = false;

    }

    void Pause()
    {
        pauseMenuUI.SetActive(true);
        // A time scale of zero stops physics and FixedUpdate while Update and Escape input still
        // run.
        Time.timeScale = 0f;
        GameIsPaused = true;
    }

    public void LoadMenu()
    {
        // Time must be restored before leaving, or the next scene starts frozen.
        Time.timeScale = 1f;
        GameIsPaused = false;
        SceneManager.LoadScene("Meniu");
    }
    public void QuitGame()
    {
        Debug.Log("quit game.. ");
        Application.Quit();
    }
}
