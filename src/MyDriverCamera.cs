/*
 * Turns the camera each LateUpdate by the decaying dx/dy offsets plus, in cameraPos 1 with
 * GameConfig.nGyro on, the gyroscope's rotation since the last frame. It then clamps yaw to 50 and
 * pitch to 45 degrees either side of zero. Start must run first to find ChangeView and record the
 * starting gyro attitude.
 */
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class MyDriverCamera : MonoBehaviour
{
	public float dx;
	public float dy;
	private float x;
	private float y;
	private float z;
	public ChangeView changeView;
	private Gyroscope gyro;
	private bool gyroAvailable;
	private Quaternion lastAttitude;

	public virtual void Start()
	{
		changeView = (ChangeView)transform.root.Find("PlayerCar").GetComponent(typeof(ChangeView));
		EasyTouch.SetCamera(transform.GetComponent<Camera>());
		gyroAvailable = Input.isGyroAvailable;
		if (gyroAvailable)
		{
			gyro = Input.gyro;
			gyro.enabled = GameConfig.nGyro;
			lastAttitude = gyro.attitude;
		}
		GetComponent<Camera>().backgroundColor = Color.white;
	}

	public virtual void LateUpdate()
	{
		Vector3 angles = transform.localEulerAngles;
		x = angles.x;
		y = angles.y;
		z = angles.z;
		// dx drives yaw and dy drives pitch; both shrink by 10% per frame below, so a nudge fades
		// out.
		y += dx;
		x += dy;
		if (changeView.cameraPos == 1)
		{
			if (gyroAvailable && GameConfig.nGyro)
			{
				if (EasyTouch.GetTouchCount() == 0)
				{
					if (!gyro.enabled)
					{
						gyro.enabled = true;
					}
					Quaternion turn = Quaternion.Inverse(lastAttitude);
					turn *= gyro.attitude;
					float turnX = turn.eulerAngles.x;
					float turnY = turn.eulerAngles.y;
					if (!(turnX >= -180f))
					{
						turnX += 360f;
					}
					// eulerAngles lie in 0..360, so this turns 350 into -10, giving a signed
					// delta.
					if (!(turnX <= 180f))
					{
						turnX -= 360f;
					}
					if (!(turnY >= -180f))
					{
						turnY += 360f;
					}
					if (!(turnY <= 180f))
					{
						turnY -= 360f;
					}
					if (gyro.gravity.y >= 0f)
					{
						x += turnX;
						y += turnY;
					}
					else
					{
						x -= turnX;
						y -= turnY;
					}
				}
				// This runs even while the screen is touched, so movement made during a touch is
				// never applied afterwards.
				lastAttitude = gyro.attitude;
			}
			else
			{
				if (gyroAvailable && gyro.enabled)
				{
					gyro.enabled = false;
				}
			}
		}
		// Yaw between 50 and 180 snaps to 50, and yaw between 180 and 310 snaps to 310; for
		// example, 100 becomes 50.
		if (!(y <= 50f) && !(y >= 180f))
		{
			y = 50f;
		}
		else
		{
			if (!(y >= 310f) && !(y <= 180f))
			{
				y = 310f;
			}
		}
		// Pitch is held the same way: 200 becomes 315, and 90 becomes 45.
		if (!(x >= 315f) && !(x <= 180f))
		{
			x = 315f;
		}
		else
		{
			if (!(x <= 45f) && !(x >= 180f))
			{
				x = 45f;
			}
		}
		transform.localRotation = Quaternion.Euler(x, y, z);
		dx *= 0.9f;
		dy *= 0.9f;
	}

	public virtual void Main()
	{
	}
}
