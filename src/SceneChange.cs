using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneChange : MonoBehaviour
{
    public string sceneName;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Public, so a UI event can call it. sceneName must be listed in the build settings.
    /// </summary>
    public void Load()
    {
        SceneManager.LoadScene(sceneName);
    }
}
