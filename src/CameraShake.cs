using UnityEngine;

/// <summary>
/// Once start is set, shakes the camera by shake_amount * shake while shake falls from 1 to 0
/// (about 3.3 seconds), then leaves the camera where it was.
/// </summary>
public class CameraShake : MonoBehaviour {

	public bool start;
	public float shake = 1;
	public float shake_amount = 0.2f;
	public float decrease_factor = 0.3f;
	Vector3 offset;

	void Update () {
		if(!start)
		{
			return;
		}
		transform.position -= offset;
		offset = Vector3.zero;
		if(shake > 0)
		{
			offset = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), 0) * shake_amount * shake;
			shake = Mathf.Max(0, shake - Time.deltaTime * decrease_factor);
		}
		transform.position += offset;
	}
}
