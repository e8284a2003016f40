// A plain stand-in for the Unity engine, which can't run here: only the members that the scripts
// in src/ and the example call, doing their work for real. Nothing is drawn or rendered; the host
// sets the input and the button clicked for each frame, and lets time pass with Time.Pass.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		public bool destroyed;
		/// <summary>
		/// A game object goes with every child still under its transform.
		/// </summary>
		public static void DestroyObject(Object obj) {
			obj.destroyed = true;
			if (obj is GameObject gameObject) foreach (var child in gameObject.transform.children) DestroyObject(child.gameObject);
		}
	}

	public class GameObject : Object {
		public bool active;
		public readonly Transform transform;
		readonly List<Component> components = new List<Component>();
		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
		}
		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component {
		public void Invoke(string methodName, float time) => Time.Schedule(time, () => GetType().GetMethod(methodName).Invoke(this, null));
	}

	public static class Time {
		static float now;
		static readonly List<(float due, Action call)> pending = new List<(float, Action)>();
		internal static void Schedule(float delay, Action call) => pending.Add((now + delay, call));
		/// <summary>
		/// Lets seconds pass, running each invoke that falls due by then in the order they fall due.
		/// </summary>
		public static void Pass(float seconds) {
			now += seconds;
			foreach (var invoke in pending.Where(p => p.due <= now).OrderBy(p => p.due).ToList()) {
				pending.Remove(invoke);
				invoke.call();
			}
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 forward = new Vector3((float)0, (float)0, (float)1);
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Transform parent {
			get => parentTransform;
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				parentTransform?.children.Add(this);
			}
		}
		public void LookAt(Transform target) => forward = (target.position - position).normalized;
		public void RotateAround(Vector3 point, Vector3 axis, float angle) {
			var unitAxis = axis.normalized;
			position = point + Rotate(position - point, unitAxis, angle);
			forward = Rotate(forward, unitAxis, angle);
		}
		// Rodrigues' rotation by degrees about a unit axis; a positive angle about the up axis turns
		// -z towards -x, as the engine does.
		static Vector3 Rotate(Vector3 v, Vector3 k, float degrees) {
			float radians = degrees * (float)Math.PI / 180f, cos = (float)Math.Cos(radians), sin = (float)Math.Sin(radians);
			return v * cos + Vector3.Cross(k, v) * sin + k * (Vector3.Dot(k, v) * (1f - cos));
		}
		public void DetachChildren() {
			foreach (var child in children.ToList()) child.parent = null;
		}
	}

	public class AnimationState {
		public float speed = 1f;
	}

	public class Animation : Component {
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>
		/// The clip that the last CrossFade made the one playing.
		/// </summary>
		public string playing { get; private set; }
		public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();
		public void CrossFade(string animation) => playing = animation;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public Vector3 normalized => this * (1f / (float)Math.Sqrt(Dot(this, this)));
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);
	}

	public static class GUI {
		/// <summary>
		/// The label of the button that the user clicked in this frame, set by the host.
		/// </summary>
		public static string clicked;
		public static bool Button(Rect position, string text) => text == clicked;
	}

	public static class Input {
		// The mouse state that the host sets for the frame.
		public static bool leftButtonHeld;
		public static float mouseX;
		public static bool GetMouseButton(int button) => button == 0 && leftButtonHeld;
		public static float GetAxis(string axisName) => axisName == "Mouse X" ? mouseX : 0f;
	}
}
