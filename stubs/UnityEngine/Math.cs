// A stand-in for the Unity engine (not the engine): vectors, rotations, matrices, colours and rectangles.
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0, 0);

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public float magnitude => MathF.Sqrt(Dot(this, this));

		public Vector3 normalized => magnitude > 0 ? this / magnitude : zero;

		public void Normalize() => this = normalized;

		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

		internal static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		internal N.Vector3 n => new N.Vector3(x, y, z);

		internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

		public override string ToString() => string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Vector4
	{
		public float x, y, z, w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static implicit operator Vector4(Vector3 v) => new Vector4(v.x, v.y, v.z, 0);

		public static float Dot(Vector4 a, Vector4 b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;

		public static Vector4 operator *(Vector4 a, float d) => new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);
	}

	/// <summary>A rotation; the same numbers as System.Numerics, angles in degrees.</summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		public static Quaternion identity => From(N.Quaternion.Identity);

		N.Quaternion n => new N.Quaternion(x, y, z, w);

		static Quaternion From(N.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };

		internal static Quaternion AngleAxis(float angle, Vector3 axis) => From(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis.n), angle * Mathf.Deg2Rad));

		// Turns about z, then x, then y.
		internal static Quaternion Euler(Vector3 e) => AngleAxis(e.y, Vector3.up) * AngleAxis(e.x, new Vector3(1, 0, 0)) * AngleAxis(e.z, Vector3.forward);

		internal static Quaternion LookRotation(Vector3 forward) =>
			Euler(new Vector3(-MathF.Asin(forward.normalized.y) * Mathf.Rad2Deg, Mathf.Atan2(forward.x, forward.z) * Mathf.Rad2Deg, 0));

		internal static Quaternion Inverse(Quaternion q) => From(N.Quaternion.Inverse(q.n));

		public static Quaternion operator *(Quaternion a, Quaternion b) => From(N.Quaternion.Concatenate(b.n, a.n));

		public static Vector3 operator *(Quaternion q, Vector3 v) => Vector3.From(N.Vector3.Transform(v.n, q.n));
	}

	/// <summary>A 4x4 matrix; this[i] is row i % 4, column i / 4. Held transposed, as System.Numerics multiplies row vectors.</summary>
	public struct Matrix4x4
	{
		N.Matrix4x4 t;

		internal static Matrix4x4 FromRows(N.Matrix4x4 rows) => new Matrix4x4 { t = N.Matrix4x4.Transpose(rows) };

		public float this[int index]
		{
			get => t[index / 4, index % 4];
			set => t[index / 4, index % 4] = value;
		}

		public Matrix4x4 inverse
		{
			get
			{
				N.Matrix4x4.Invert(t, out var result);
				return new Matrix4x4 { t = result };
			}
		}

		public static Vector4 operator *(Matrix4x4 m, Vector4 v)
		{
			var r = N.Vector4.Transform(new N.Vector4(v.x, v.y, v.z, v.w), m.t);
			return new Vector4(r.X, r.Y, r.Z, r.W);
		}

		public Vector3 MultiplyPoint(Vector3 p)
		{
			var r = this * new Vector4(p.x, p.y, p.z, 1);
			return new Vector3(r.x, r.y, r.z) / r.w;
		}

		public Vector3 MultiplyVector(Vector3 v) => Vector3.From(N.Vector3.TransformNormal(v.n, t));
	}

	public static class Mathf
	{
		public const float PI = MathF.PI;
		public const float Rad2Deg = 180 / MathF.PI;
		public const float Deg2Rad = MathF.PI / 180;

		public static float Abs(float f) => Math.Abs(f);

		public static float Atan2(float y, float x) => MathF.Atan2(y, x);

		public static float Clamp(float value, float min, float max) => Math.Min(Math.Max(value, min), max);

		public static float Clamp01(float value) => Clamp(value, 0, 1);

		public static float Floor(float f) => MathF.Floor(f);

		public static float Sign(float f) => f >= 0 ? 1 : -1;

		public static float PingPong(float t, float length)
		{
			// C#'s % keeps the sign of t, so a negative t differs from Unity, which wraps it with
			// Repeat: t = -1, length = 2 gives 2 - |-1 - 2| = -1 here and 1 in Unity.
			t %= 2 * length;
			return length - Abs(t - length);
		}

		/// <summary>Moves toward target as a critically damped spring that takes about smoothTime seconds.</summary>
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			// Unity raises smoothTime to at least 0.0001, limits speed by maxSpeed, approximates
			// Exp with a polynomial and stops overshoot; this stub does none of these, so
			// smoothTime 0 gives NaN and results differ slightly.
			float omega = 2 / smoothTime;
			float dt = Time.deltaTime;
			float decay = MathF.Exp(-omega * dt);
			float offset = current - target;
			float drift = (currentVelocity + omega * offset) * dt;
			currentVelocity = (currentVelocity - omega * drift) * decay;
			return target + (offset + drift) * decay;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color grey => new Color(0.5f, 0.5f, 0.5f);
		public static Color white => new Color(1, 1, 1);
		public static Color red => new Color(1, 0, 0);
		public static Color yellow => new Color(1, 0.92f, 0.016f);

		public static Color Lerp(Color a, Color b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		internal Vector2 position => new Vector2(x, y);

		internal bool Contains(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;

		/// <summary>
		/// Prints bare numbers, unlike Unity's Rect.ToString, which labels them, as in (x:10.00,
		/// y:10.00, width:120.00, height:25.00).
		/// </summary>
		public override string ToString() => $"({x}, {y}, {width}, {height})";
	}

	public static class Random
	{
		static readonly System.Random numbers = new System.Random();

		/// <summary>
		/// NextDouble never returns 1, while Unity's Random.value can return 1.0.
		/// </summary>
		public static float value => (float)numbers.NextDouble();
	}
}
