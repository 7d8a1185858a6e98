/*
 * Moves the player with a CharacterController. On start it locks the cursor and places the player
 * at the coordinates held by the Telpo on "TelPos". Then each frame it applies camera-relative
 * walking first and gravity second.
 */
using UnityEngine;
public class PlayerMove : MonoBehaviour
{
    float x;
    float y;
    float velocity;
    float gravity = -20;

    CharacterController CC;
    GameObject Tel;
    // Start is called before the first frame update
    void Start()
    {
        Cursor.visible = false;
        Cursor.lockState = CursorLockMode.Locked;
        CC = this.GetComponent<CharacterController>();
        Tel = GameObject.Find("TelPos");
        // Telpo survives scene loads, so this carries the position it saved before the load into
        // the new scene.
        transform.position = new Vector3(Tel.GetComponent<Telpo>().x, Tel.GetComponent<Telpo>().y, Tel.GetComponent<Telpo>().z);
    }

    // Update is called once per frame
    void Update()
    {
        Move();
        Gravity();
    }

    void Move()
    {
        //速さ
        float speed = 5;
        if (Input.GetKey(KeyCode.LeftShift))
        {
            speed = 30;
        }
        else
        {
            speed = 5;
        }
        x = Input.GetAxisRaw("Horizontal");
        y = Input.GetAxisRaw("Vertical");
        // Normalizing keeps diagonal input at the same speed as straight input.
        Vector3 dir = new Vector3(x, 0, y).normalized;
        // Turning the input into camera space makes forward follow the camera, including any up or
        // down tilt.
        dir = Camera.main.transform.TransformDirection(dir);
        CC.Move(dir * speed * Time.deltaTime);
    }

    void Run()
    {
        if (Input.GetKey(KeyCode.LeftShift))
        {
        }
    }

    void Gravity()
    {
        // Velocity changes by -20 per second, so after half a second of falling it is -10.
        velocity += gravity * Time.deltaTime;
        CC.Move(Vector3.up * velocity * Time.deltaTime);
        // Touching ground resets velocity, so fall speed does not build up while standing.
        if ((CC.collisionFlags & CollisionFlags.CollidedBelow) != 0)
        {
            velocity = 0;
        }
    }
}
