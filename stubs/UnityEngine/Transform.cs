// Stand-in for the Unity engine: Transform, Vector3, Quaternion, Rect, Mathf and Random.
// A plain replacement written for this project; rotations use Unity's Euler order (Z, then X,
// then Y), with System.Numerics doing the quaternion work. Scale is always one.
using System;
using System.Collections;
using System.Collections.Generic;
using NV = System.Numerics.Vector3;
using NQ = System.Numerics.Quaternion;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		internal NQ localRotation = NQ.Identity;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				// Keeps its place in the world, as Unity does.
				var worldPosition = position;
				var worldRotation = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = worldPosition;
				rotation = worldRotation;
			}
		}

		internal NQ rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : NQ.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
			set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
		}

		public Vector3 eulerAngles
		{
			get => Quaternion.ToEuler(rotation);
			set => rotation = Quaternion.Euler(value);
		}

		public int childCount => children.Count;
		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

		internal Vector3 TransformPoint(Vector3 point) => position + Vector3.From(NV.Transform(point.N, rotation));
		public Vector3 InverseTransformPoint(Vector3 point) => Vector3.From(NV.Transform((point - position).N, NQ.Inverse(rotation)));

		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
		public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var turn = NQ.CreateFromAxisAngle(NV.Normalize(axis.N), angle * Mathf.Deg2Rad);
			position = point + Vector3.From(NV.Transform((position - point).N, turn));
			rotation = turn * rotation;
		}

		public void Translate(float x, float y, float z) => position = TransformPoint(new Vector3(x, y, z));
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0f, 0f, 0f);
		public static Vector3 up => new Vector3(0f, 1f, 0f);
		public float magnitude => N.Length();

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.N + b.N);
		public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.N - b.N);
		public static Vector3 operator *(Vector3 a, float d) => From(a.N * d);

		internal NV N => new NV(x, y, z);
		internal static Vector3 From(NV v) => new Vector3(v.X, v.Y, v.Z);
	}

	public struct Quaternion
	{
		internal NQ q;

		public static Quaternion identity => new Quaternion { q = NQ.Identity };

		internal static NQ Euler(Vector3 e) => NQ.CreateFromYawPitchRoll(e.y * Mathf.Deg2Rad, e.x * Mathf.Deg2Rad, e.z * Mathf.Deg2Rad);

		internal static Vector3 ToEuler(NQ q)
		{
			double x = Math.Asin(Math.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1f, 1f));
			double y = Math.Atan2(2 * (q.W * q.Y + q.X * q.Z), 1 - 2 * (q.X * q.X + q.Y * q.Y));
			double z = Math.Atan2(2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.X * q.X + q.Z * q.Z));
			return new Vector3(Degrees(x), Degrees(y), Degrees(z));
		}

		// Unity reports each angle between 0 and 360.
		static float Degrees(double radians) => (float)((radians / Mathf.Deg2Rad % 360 + 360) % 360);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public static class Mathf
	{
		internal const float Deg2Rad = MathF.PI / 180f;

		public static float Round(float f) => (float)Math.Round(f);
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random();

		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
	}
}
