using UnityEngine;

/// <summary>
/// Before following, the camera rises by speed each frame. While move_camera is set it keeps the
/// flying ship at the height below its centre that it had when following began.
/// </summary>
public class CameraControl : MonoBehaviour {

	public float speed;
	public bool move_camera;
	GameObject spaceship;
	float ship_offset;
	bool following;

	void LateUpdate () {
		if(move_camera)
		{
			if(!following)
			{
				spaceship = GameObject.Find("SpaceShip");
				ship_offset = transform.position.y - spaceship.transform.position.y;
				following = true;
			}
			transform.position = new Vector3(transform.position.x, spaceship.transform.position.y + ship_offset, transform.position.z);
		}
		else
		{
			following = false;
			transform.position = new Vector3(transform.position.x, transform.position.y + speed, transform.position.z);
		}
	}
}
