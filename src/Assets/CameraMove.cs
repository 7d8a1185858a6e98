using UnityEngine;
public class CameraMove : MonoBehaviour
{
    [SerializeField] GameObject Pos;
    // Start is called before the first frame update
    void Start()
    {
        // Rotation is copied from the main camera once; afterward only position follows.
        transform.rotation = Camera.main.transform.rotation;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Pos.transform.position;
    }
}
