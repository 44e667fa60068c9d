/*
 * Gives UI events one method, Close_App, that quits the application.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public void Close_App()
    {
        Application.Quit();
    }
}
