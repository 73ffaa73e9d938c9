/*
 * Freezes scaled time with timeScale 0 and resumes it with 1; loading build index 0 also restores
 * 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenuFunctions : MonoBehaviour
{
    public void onPause()
    {
        Time.timeScale = 0;
    }
    public void onResume()
    {
        Time.timeScale = 1;
    }

    public void gotomain()
    {
        SceneManager.LoadScene(0);
        Time.timeScale = 1;
    }
}
