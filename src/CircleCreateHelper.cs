/*
 * Computes a point on a circle around a centre from a whole-number radius and an angle in degrees.
 */
using UnityEngine;

public class CircleCreateHelper {
	public CircleCreateHelper () {

	}

	/// <summary>
	/// 在圆上取点, 散开, 生成器list
	/// </summary>
	/// <param name="angle">角度转化为弧度就可以了</param>
	/// <param name="radius">计算出的半径.半径对于可爱的池子就是生成厚度,对于战场小兵就是生成广度</param>
	/// <param name="centerPos">经过几轮计算下来的中心点...根据这个生成</param>
	public static Vector3 CreateCubeAngle (Vector3 centerPos, int radius, int angle) {
		// The degrees are converted to radians, and the sine and cosine place the point. With
		// centre (1,1), radius 2 and angle 90, x = 1 + 2·1 = 3, the second value ≈ 1 + 2·0 = 1,
		// and the result is about (3,1,0), built from the centre's x and y with z fixed at 0.
		float x = centerPos.x + radius * Mathf.Sin (angle * Mathf.PI / 180);
		float z = centerPos.y + radius * Mathf.Cos (angle * Mathf.PI / 180);
		Vector3 position = new Vector3 (x, z, 0);

		return position;
	}
}
