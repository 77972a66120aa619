// A stand-in for the Unity engine (not the engine): transforms, motion, physics, camera, animation, sound and assets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	public enum Space
	{
		World,
		Self
	}

	/// <summary>Position, rotation and scale in the world; objects have no parents here.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 forward
		{
			get => rotation * Vector3.forward;
			set => rotation = Quaternion.LookRotation(value);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);

		public void Rotate(Vector3 eulerAngles, Space relativeTo) => Turn(Quaternion.Euler(eulerAngles), relativeTo);

		public void Rotate(Vector3 axis, float angle) => Turn(Quaternion.AngleAxis(angle, axis), Space.Self);

		void Turn(Quaternion by, Space relativeTo) => rotation = relativeTo == Space.Self ? rotation * by : by * rotation;

		public void Translate(float x, float y, float z) => position += TransformDirection(new Vector3(x, y, z));

		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

		public Vector3 TransformPoint(Vector3 point) => position + rotation * Vector3.Scale(point, localScale);

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			var local = Quaternion.Inverse(rotation) * (point - position);
			return new Vector3(local.x / localScale.x, local.y / localScale.y, local.z / localScale.z);
		}

		public Vector3 InverseTransformPoint(float x, float y, float z) => InverseTransformPoint(new Vector3(x, y, z));
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Vector3 extents => size * 0.5f;
	}

	/// <summary>A box of size around its object's position.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public Vector3 size = Vector3.one;

		public Bounds bounds => new Bounds { center = transform.position, size = size };
	}

	/// <summary>Moves its object over flat ground at y = 0.</summary>
	public class CharacterController : Collider
	{
		float fall;

		public Vector3 velocity { get; private set; }

		public bool isGrounded => transform.position.y <= 0;

		/// <summary>
		/// Only clamps y at 0 and passes through every other collider, unlike Unity, whose Move is
		/// stopped by colliders and returns CollisionFlags.
		/// </summary>
		public void Move(Vector3 motion)
		{
			if (!enabled)
				return;
			var to = transform.position + motion;
			to.y = Math.Max(to.y, 0);
			velocity = Time.deltaTime > 0 ? (to - transform.position) / Time.deltaTime : Vector3.zero;
			transform.position = to;
		}

		/// <summary>Moves at speed (units per second) on x and z; gravity pulls it to the ground.</summary>
		public bool SimpleMove(Vector3 speed)
		{
			fall = isGrounded ? 0 : fall - 9.81f * Time.deltaTime;
			Move(new Vector3(speed.x, fall, speed.z) * Time.deltaTime);
			return isGrounded;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		/// <summary>
		/// Adds force straight to velocity, with no mass or time step, unlike Unity's default
		/// ForceMode.Force, which scales by mass and the fixed time step.
		/// </summary>
		public void AddForce(Vector3 force) => velocity += force;
	}

	public class Collision
	{
		public GameObject gameObject { get; }

		public Collision(GameObject other) => gameObject = other;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled collider box within distance that the ray meets, on a layer in layerMask.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask = -1)
		{
			hitInfo = default;
			hitInfo.distance = distance;
			// The default layerMask -1 takes every layer, unlike Unity, whose default skips the
			// Ignore Raycast layer; a ray starting inside a box hits it at distance 0 here, where
			// Unity does not detect such a collider.
			foreach (var c in Host.scene.Where(g => g.active && (layerMask & 1 << g.layer) != 0).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled))
			{
				var box = c.bounds;
				float near = 0, far = hitInfo.distance;
				for (int axis = 0; axis < 3 && near <= far; axis++)
				{
					float o = ray.origin.n[axis], d = ray.direction.n[axis], lo = box.center.n[axis] - box.extents.n[axis], hi = lo + box.size.n[axis];
					if (d == 0)
					{
						if (o < lo || o > hi)
							far = -1;
						continue;
					}
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far)
					hitInfo = new RaycastHit { collider = c, distance = near };
			}
			return hitInfo.collider;
		}
	}

	/// <summary>A perspective camera looking along its forward axis.</summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000;
		Matrix4x4? projection;

		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

		float aspect => Screen.width / (float)Screen.height;

		float tanHalf => MathF.Tan(fieldOfView * Mathf.Deg2Rad / 2);

		public Matrix4x4 projectionMatrix
		{
			get => projection ?? Matrix4x4.FromRows(new N.Matrix4x4(
				1 / (tanHalf * aspect), 0, 0, 0,
				0, 1 / tanHalf, 0, 0,
				0, 0, -(farClipPlane + nearClipPlane) / (farClipPlane - nearClipPlane), -2 * farClipPlane * nearClipPlane / (farClipPlane - nearClipPlane),
				0, 0, -1, 0));
			set => projection = value;
		}

		/// <summary>World to camera space, where the camera looks down -z.</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				var r = transform.rotation;
				Vector3 right = r * new Vector3(1, 0, 0), up = r * Vector3.up, back = -transform.forward, p = transform.position;
				return Matrix4x4.FromRows(new N.Matrix4x4(
					right.x, right.y, right.z, -Vector3.Dot(right, p),
					up.x, up.y, up.z, -Vector3.Dot(up, p),
					back.x, back.y, back.z, -Vector3.Dot(back, p),
					0, 0, 0, 1));
			}
		}

		/// <summary>Screen pixels from the bottom left, z the distance in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) => transform.TransformPoint(new Vector3(
			(2 * p.x / Screen.width - 1) * tanHalf * aspect * p.z, (2 * p.y / Screen.height - 1) * tanHalf * p.z, p.z));

		public Ray ScreenPointToRay(Vector3 p)
		{
			var start = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
			return new Ray(start, start - transform.position);
		}
	}

	public enum WrapMode
	{
		Default,
		Once,
		Loop
	}

	public class AnimationClip : Object
	{
	}

	public class AnimationState
	{
		/// <summary>
		/// Stays set until Stop or Play of another state in its layer; nothing here advances
		/// normalizedTime, so a Once clip never ends by itself as it does in Unity.
		/// </summary>
		internal bool playing;

		public string name { get; internal set; }
		public float speed = 1, normalizedTime;
		public int layer;
		public WrapMode wrapMode;

		public float weight => playing ? 1 : 0;

		public static implicit operator bool(AnimationState s) => s != null;

		internal AnimationState Copy() => (AnimationState)MemberwiseClone();
	}

	/// <summary>Named animation states, made on first use; playing one stops the others of its layer.</summary>
	public class Animation : Behaviour, IEnumerable
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationClip clip;
		public WrapMode wrapMode;

		/// <summary>
		/// An unknown name makes a new stopped state here, where Unity gives null, so Play, Stop
		/// and IsPlaying accept any name.
		/// </summary>
		public AnimationState this[string name] =>
			states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState { name = name };

		public void Play(string animation)
		{
			var chosen = this[animation];
			foreach (var s in states.Values.Where(s => s.layer == chosen.layer))
				s.playing = s == chosen;
		}

		public void Stop()
		{
			foreach (var s in states.Values)
				s.playing = false;
		}

		public void Stop(string name) => this[name].playing = false;

		public bool IsPlaying(string name) => this[name].playing;

		public IEnumerator GetEnumerator() => states.Values.GetEnumerator();

		internal override void Copied() =>
			states = states.Values.ToDictionary(s => s.name, s => s.Copy());
	}

	public class AudioClip : Object
	{
	}

	/// <summary>Keeps in played the clips it played, in order.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool mute;
		public List<AudioClip> played = new List<AudioClip>();

		public void Play() => played.Add(clip);

		public void PlayOneShot(AudioClip clip) => played.Add(clip);

		internal override void Copied() => played = new List<AudioClip>();
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		internal override void Copied() => material = new Material { name = material.name, color = material.color };
	}

	public class Texture2D : Object
	{
	}

	public class Font : Object
	{
	}
}
