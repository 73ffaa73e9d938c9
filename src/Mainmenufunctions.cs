/*
 * Public handlers that load the scene named "Lvl 1" or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Mainmenufunctions : MonoBehaviour
{
    public void Playgame()
    {
        SceneManager.LoadScene("Lvl 1");
    }

    public void Quitgame()
    {
        Application.Quit();
    }
}
