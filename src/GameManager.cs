/*
 * Tracks level progress and the lost state, shows UI panels, and reloads or switches scenes after
 * delays. CompleteLevel counts its calls and acts on the fourth, choosing the next scene from the
 * active scene's name. EndGame runs its body once because of a flag, then schedules Restart by
 * name after dilei seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Stops repeated EndGame calls from showing the lost panel again or scheduling more restarts.
    /// </summary>
    bool jocTerminat = false;
    bool mingeCazuta = false;
    public float dilei = 5f;
    public int repetare=0;
    public PlayerMovement movement;
    public GameObject lostLevelUI;
    public GameObject CompleteLevelUI;
    public GameObject LoadMenuUI;
  

    public void CompleteLevel()
    {
        string nume = SceneManager.GetActiveScene().name;
        Debug.Log("Bila Eliminata !");
        repetare++;
        // For example, the fourth call in level1 sets repetare to 4 and loads level2 after five
        // seconds. A fifth call does nothing, because the test is for exactly 4.
        if (repetare == 4)
        {
            if (nume == "level1")
            { CompleteLevelUI.SetActive(true);
                StartCoroutine(WaitAndLoadScene("level2"));
            }
            if (nume == "level2")
            { CompleteLevelUI.SetActive(true);
                StartCoroutine(WaitAndLoadScene("Meniu"));
            }
            Debug.Log("You win !");


        }
    }



    public void gameWon()
    {
        Debug.Log("Game Won !");

    }




    public void BallFall()
    {
        if (!mingeCazuta)
        {
            mingeCazuta = true;
            Debug.Log( "O minge a cazut");
        }
    }




    public void EndGame ()
    {
        if ( ! jocTerminat)
        {
            jocTerminat = true;
            lostLevelUI.SetActive(true);
            Debug.Log("Game oVER");
            // Invoke finds Restart by its string name, so renaming that method stops the reload.
            Invoke("Restart", dilei );

        }
    }

    void Restart()//se apleaza dupa timp!
    {
        Debug.Log("Restart ... :");
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public IEnumerator WaitAndLoadScene(string scena)
    {
        CompleteLevelUI.SetActive(true);
        // WaitForSeconds counts scaled time, so a timeScale of 0 holds back the load.
        yield return new WaitForSeconds(5f);
        SceneManager.LoadScene(scena);
    }
}
