using UnityEngine;

/// <summary>
/// The speed slider's knob: a touch that starts on it drags it up or down within its parent's
/// track. value is its place in the track, 0 at the bottom and 100 at the top.
/// </summary>
public class DraggableGUIElement : MonoBehaviour {

	public float value;
	bool dragging;

	void OnMouseDown () {
		dragging = true;
	}

	void OnMouseUp () {
		dragging = false;
	}

	void Update () {
		Rect track = transform.parent.guiTexture.GetScreenRect();
		if(dragging && Input.touchCount > 0)
		{
			float y = Mathf.Clamp(Input.GetTouch(0).position.y, track.yMin, track.yMax);
			transform.position = new Vector3(transform.position.x, y / Screen.height, transform.position.z);
		}
		value = Mathf.InverseLerp(track.yMin, track.yMax, transform.position.y * Screen.height) * 100;
	}
}
