/*
 * Replaces the current scene with the scene at build index 1 whenever Level2Load is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoad : MonoBehaviour
{
    public string LevelName;
    void Start()
    {
      
    }

    void Update()
    {
        
    }

    public void Level2Load()
    {
        SceneManager.LoadScene(1);
    }

}
