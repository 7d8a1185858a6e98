/*
 * Keeps level progress across scene loads. Each frame it checks the player's z. When z passes the
 * current level's threshold, it stores a spawn point, advances place and loads the next scene,
 * where PlayerMove reads x, y and z.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Telpo : MonoBehaviour
{
    int place;
    GameObject Pla;

    public float x, y = 6, z;

    /// <summary>
    /// Awake runs before Start, so place is 1 before any check.
    /// </summary>
    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
        place = 1;
    }
    // Start is called before the first frame update
    void Start()
    {
        Pla = GameObject.Find("Player");
    }

    // Update is called once per frame
    void Update()
    {
        // The player is looked up every frame because each scene load brings a new Player object.
        Pla = GameObject.Find("Player");
        if (place == 1 && Pla.transform.position.z < -105)
        {
            place = place + 1;
            x = Pla.transform.position.x;
            y = Pla.transform.position.y;
            z = Pla.transform.position.z;
            SceneManager.LoadScene("second");
        }

        if (place == 2 && Pla.transform.position.z < -224)
        {
            place = place + 1;
            x = Pla.transform.position.x;
            y = Pla.transform.position.y;
            z = -230;
            SceneManager.LoadScene("Three");
        }

        // The (0, 0, -405) spot that Fade moves the player to lies below -403, so it meets this
        // check.
        if (place == 3 && Pla.transform.position.z < -403)
        {
            place = place + 1;
            x = 0;
            y = 0.9f;
            z = 0;
            SceneManager.LoadScene("credit");
            // Destroying the object ends tracking once the credits load.
            Destroy(this.gameObject);
        }
    }
}
