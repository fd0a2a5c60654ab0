/*
 * Handlers for the menu buttons. They load a scene by name or the next build index, or quit the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class MainMenuScript : MonoBehaviour
{

    public void PlayGame()
    {
        
        // From a menu at build index 0, this loads build index 1.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex +1);
    }
    public void GoToSettingsMenu()
    {
        SceneManager.LoadScene("SettingsMenu");
    }
    public void GoToMainMenu()
    {
        SceneManager.LoadScene("Meniu");
    }


    public void QuitGame()
    {
        Application.Quit();
    }
}
