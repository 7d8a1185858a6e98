using UnityEngine;
public class CameraRotate : MonoBehaviour
{
    private float mx;
    /// <summary>
    /// Pitch stays within ±90 and is negated on use, since positive X tilts down.
    /// </summary>
    private float my;
    private float rotSpeed = 500f;
    private float mouse_x;
    private float mouse_y;

    // Start is called before the first frame update
    void Start()
    {
        // Yaw starts at 180 degrees, the same as PlayerRotate, so camera and body agree.
        mx = 180;
    }

    // Update is called once per frame
    void Update()
    {
        //マウスの入力値を読み取る
        mouse_x = Input.GetAxisRaw("Mouse X");
        mouse_y = Input.GetAxisRaw("Mouse Y");
        //マウスの横入力で水平の回転角度（mx）を計算する
        mx += mouse_x * rotSpeed * Time.deltaTime;
        //マウスの縦入力で垂直の回転角度（my）を計算する
        my += mouse_y * rotSpeed * Time.deltaTime;
        //my の値が -90° 以下にならないように制限する
        my = Mathf.Clamp(my, -90, 90);
        //カメラの回転を計算結果に更新する
        transform.eulerAngles = new Vector3(my * -1, mx, 0);
    }
}
