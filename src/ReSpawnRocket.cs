/*
 * Wraps this object horizontally around the screen. When it leaves past one edge by more than
 * buffer, it is placed just beyond the opposite edge at z -10, and its horizontal velocity is
 * halved.
 */
using UnityEngine;

public class ReSpawnRocket : MonoBehaviour {
	
	public float leftConstraint,
	rightConstraint,
	buffer = 1.0f, distanceZ = 10.0f;
	
	void Awake () {
		leftConstraint = Camera.main.ScreenToWorldPoint (new Vector3 (0.0f, 0.0f, -10.0f)).x;
		rightConstraint = Camera.main.ScreenToWorldPoint (new Vector3 (Screen.width, 0.0f, -10.0f)).x;
	}

	void Update () {
		// For example, with edges at -5 and 5 and a buffer of 1, an x of -6.2 moves to 6, and an x
		// velocity of -8 becomes -4.
		if (this.gameObject.transform.position.x < leftConstraint - buffer) {
			this.gameObject.transform.position = new Vector3 (rightConstraint+buffer, this.gameObject.transform.position.y, -10.0f);
			this.gameObject.rigidbody2D.velocity = new Vector3(this.rigidbody2D.velocity.x/2.0f,this.rigidbody2D.velocity.y,0.0f);
	}
		if (this.gameObject.transform.position.x > rightConstraint + buffer) {
			this.gameObject.transform.position = new Vector3 (leftConstraint-buffer, this.gameObject.transform.position.y, -10.0f);
			this.gameObject.rigidbody2D.velocity = new Vector3(this.rigidbody2D.velocity.x/2.0f,this.rigidbody2D.velocity.y,0.0f);
	}

	}
}
