using UnityEngine;
public class PlayerRotate : MonoBehaviour
{
    private float mx;
    private float rotSpeed = 500f;
    private float mouse_x;
    // Start is called before the first frame update
    void Start()
    {
        // Yaw only, starting at 180 degrees like CameraRotate; pitch is left to the camera.
        mx = 180;
    }

    // Update is called once per frame
    void Update()
    {
        //マウスの入力値を読み取る
        mouse_x = Input.GetAxisRaw("Mouse X");
        //マウスの横入力で水平の回転角度（mx）を計算する
        mx += mouse_x * rotSpeed * Time.deltaTime;
        //カメラの回転を計算結果に更新する
        transform.eulerAngles = new Vector3(0, mx, 0);
    }
}
