/*
 * After timeOut seconds from Awake, destroys this object; with detachChildren set, children are
 * unparented first so they survive.
 */
using System;
using UnityEngine;

[Serializable]
public partial class TimedObjectDestructor : MonoBehaviour {
	public float timeOut;
	public bool detachChildren;
	public TimedObjectDestructor() => timeOut = 1f;
	public void Awake() => Invoke("DestroyNow", timeOut);
	public void DestroyNow() {
		if (detachChildren) this.transform.DetachChildren();
		UnityEngine.Object.DestroyObject(this.gameObject);
	}
}
