/*
 * Waits five seconds after this object starts, then loads the scene at build index 1; the
 * coroutine keeps Start from blocking during the wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadNextScene : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(LoadGame());
    }

    IEnumerator LoadGame()
    {
        Debug.Log("Waiting to Load");
        yield return new WaitForSeconds(5.0f);
        Debug.Log("Loading game now!");
        SceneManager.LoadScene(1);
    }
}
