/*
 * Menu button handlers: one loads the scene at build index 1, the other quits the application.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public void PlayGame()
    {
        Application.LoadLevel(1);
    }

    public void QuitGame()
    {
        Application.Quit();

    }
}
