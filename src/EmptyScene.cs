/*
 * Logs entry and immediately loads the scene named game on Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EmptyScene : MonoBehaviour {

    void Start()
    {
        Debug.LogError("enter EmptyScene");
        SceneManager.LoadScene("game");
    }

    void Update()
    {

    }
}
