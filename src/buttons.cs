/*
 * Button handlers: one returns to scene 0, the other loads the scene at build index 4 and logs a
 * message.
 */
using UnityEngine;

public class buttons : MonoBehaviour {
    public void MainMenu()
    {
        Application.LoadLevel(0);
    }

    public void Restart()
    {
        Application.LoadLevel(4);
        Debug.Log("veikia");
    }
}
