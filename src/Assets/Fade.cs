/*
 * Runs a one-shot fade on a UI Image. Once another script sets isFade, the shared value fade rises
 * and then falls, and it is written into every color channel each frame. When it is done, the
 * object found as "Player" is moved to (0, 0, -405).
 */
using UnityEngine;
using UnityEngine.UI;

public class Fade : MonoBehaviour
{
    [SerializeField] private GameObject my;
    [SerializeField] private GameObject Pla;

    private float fade;

    /// <summary>
    /// isFade switches the fade on, and FadeIn marks the falling half. Set reads FadeIn only while
    /// isFade is true.
    /// </summary>
    public bool isFade, FadeIn;
    // Start is called before the first frame update
    void Start()
    {
        Pla = GameObject.Find("Player");
        FadeIn = isFade = false;
        fade = 0;
        // All four channels start at zero, so the image begins transparent.
        my.GetComponent<Image>().color = new Color(fade, fade, fade, fade);
    }

    // Update is called once per frame
    void Update()
    {
        if (isFade)
        {
            Set();
            my.GetComponent<Image>().color = new Color(fade, fade, fade, fade);
        }
    }

    void Set()
    {
        if (FadeIn)
        {
            // At 255 per second each half takes about one second; at 60 fps one step is 4.25.
            fade -= 255 * Time.deltaTime;
            if (fade <= 0)
            {
                fade = 0;
                FadeIn = isFade = false;
                // This runs once, when the fall reaches zero, after both flags have been cleared.
                Pla.transform.position = new Vector3(0, 0, -405);
            }
        }
        else
        {
            fade += 255 * Time.deltaTime;
            if (fade >= 255)
            {
                fade = 255;
                FadeIn = true;
            }
        }
    }
}
