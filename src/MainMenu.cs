/*
 * Loads the scene whose name the caller passes, replacing the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu: MonoBehaviour {

    public void loadScene(string name)
    {
        SceneManager.LoadScene(name);
    }

}
