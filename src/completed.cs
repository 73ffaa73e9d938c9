/*
 * Public handlers that quit the application or load the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class completed : MonoBehaviour
{
    public void appquit()
    {
        Application.Quit();
    }

    public void gotomain()
    {
        SceneManager.LoadScene(0);
    }
}
