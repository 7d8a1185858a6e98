/*
 * Each frame it casts a ray of up to 5 units along the main camera's view. The crosshair Image
 * turns yellow when the ray hits something with the project's Object component and white
 * otherwise. A left click on such a hit sets that object's isInteraction.
 */
using UnityEngine;
using UnityEngine.UI;
public class Pointer : MonoBehaviour
{
    [SerializeField] private GameObject point;
    [SerializeField] private GameObject pointer;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        RaycastHit hit;

        if (Physics.Raycast(new Ray(Camera.main.transform.position, Camera.main.transform.forward), out hit,5))
        {
            // global:: selects the project's Object class rather than UnityEngine.Object.
            if (hit.collider.gameObject.GetComponent<global::Object>() != null)
            {
                pointer.GetComponent<Image>().color = Color.yellow;
                // GetMouseButtonDown is true only on the frame of the press, so holding the button
                // does not repeat it.
                if (Input.GetMouseButtonDown(0))
                {
                    hit.collider.gameObject.GetComponent<global::Object>().isInteraction = true;
                }
            }
            else
            {
                pointer.GetComponent<Image>().color = Color.white;
            }
        }
        else
        {
            pointer.GetComponent<Image>().color = Color.white;
        }
        
    }
}
