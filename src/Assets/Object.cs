/*
 * Acts after a click has set isInteraction. Objects tagged "Door" swing open while the player is
 * beyond them on z, and objects tagged "Teleport" start the fade on the object named "Image".
 */
using UnityEngine;

public class Object : MonoBehaviour
{
    [SerializeField] private GameObject Pla;
    public bool isInteraction;

    // Start is called before the first frame update
    void Start()
    {
        Pla = GameObject.Find("Player");
        isInteraction = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (isInteraction)
        {
            if (tag == "Door")
            {
                if (Pla.transform.position.z > transform.position.z)
                {
                    // Turns at 90 degrees per second until y reaches 270.
                    if (transform.eulerAngles.y < 270)
                    {
                        transform.Rotate(0, 90 * Time.deltaTime, 0);
                    }
                }
            }

            if (tag == "Teleport")
            {
                // isInteraction is not reset after the click, so this assignment repeats every
                // frame.
                GameObject.Find("Image").GetComponent<Fade>().isFade = true;
            }
        }
    }
}
