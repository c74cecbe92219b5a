using UnityEngine;

/// <summary>
/// Moves the object with W, A, S and D in its own local axes at a speed in units per second.
/// </summary>
public class WASDMove : MonoBehaviour {
    /// <summary>
    /// 移动速度
    /// </summary>
    public float speed = 4.0f;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKey(KeyCode.W))//前进
        {
            // Scaled by frame time so the speed does not depend on frame rate.
            transform.Translate((Vector3.forward * speed * Time.deltaTime));//改变位置
            //以Z坐向为参考，也就是自身坐标系
        }
        if (Input.GetKey(KeyCode.S))//后退
        {
            transform.Translate((-1*Vector3.forward * speed * Time.deltaTime));
        }
        if (Input.GetKey(KeyCode.A))//左边移动
        {
            transform.Translate((-1*Vector3.right * speed * Time.deltaTime));//改变位置
        }
        if (Input.GetKey(KeyCode.D))//右边移动
        {
            transform.Translate((Vector3.right * speed * Time.deltaTime));//改变位置
        }
    }
}
