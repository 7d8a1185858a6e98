using UnityEngine;
using UnityEngine.SceneManagement;
public class SelectQuit : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Cursor.visible = true;
        // Title screen needs a visible cursor kept inside the window.
        Cursor.lockState = CursorLockMode.Confined;
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnMouseDown()
    {
        Application.Quit();
    }
}
