using UnityEngine;
using UnityEngine.SceneManagement;
public class SelectStart : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Fires on clicking this object's collider and starts the "First" scene.
    /// </summary>
    private void OnMouseDown()
    {
        SceneManager.LoadScene("First");
    }
}
