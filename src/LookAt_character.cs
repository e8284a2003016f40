/*
 * While the left mouse button is held, faces target and orbits it around world up by horizontal
 * mouse movement times speed.
 */
using System;
using UnityEngine;

[Serializable]
public partial class LookAt_character : MonoBehaviour {
	public Transform target;
	public float speed;
	public LookAt_character() => speed = 5f;
	public void Update() {
		if (Input.GetMouseButton(0)) {
			this.transform.LookAt(target);
			this.transform.RotateAround(target.position, new Vector3((float)0, (float)1, (float)0), Input.GetAxis("Mouse X") * speed);
		}
	}
}
