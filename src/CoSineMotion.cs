/*
 * Moves the object each frame around its starting local position, using cosine on X and Z and sine
 * on Y, each scaled by its own radius.
 */
using UnityEngine;

public class CoSineMotion:MonoBehaviour {

	public float SpeedX = 1;
	public float SpeedY = 1;
	public float SpeedZ = 1;
	public float RadiusX = 1;
	public float RadiusY = 1;
	public float RadiusZ = 1;
	
	float timeX = 0.0f;
	float timeY = 0.0f;
	float timeZ = 0.0f;
	float rad = 180.0f / Mathf.PI;
	
	Vector3 initPos;
	
	void Start () {
		initPos = transform.localPosition;
	}
	
	void Update () {
		// Phase grows by Speed/π per frame rather than per second, so a speed of π adds one radian
		// every frame.
		timeX += (SpeedX / Mathf.PI);
		timeY += (SpeedY / Mathf.PI);
		timeZ += (SpeedZ / Mathf.PI);
		// 座標を設定
		transform.localPosition = new Vector3(
			initPos.x + Mathf.Cos(timeX) * RadiusX,
			initPos.y + Mathf.Sin(timeY) * RadiusY,
			initPos.z + Mathf.Cos(timeZ) * RadiusZ);
	}
}
