// Stand-in for Unity's value types, key codes and script attributes.
using System;

namespace UnityEngine
{
	public record struct Vector3 (float x, float y, float z)
	{
		public static Vector3 zero => new Vector3 (0, 0, 0);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
	}

	public record struct Color (float r, float g, float b, float a)
	{
		public static Color white => new Color (1, 1, 1, 1);
	}

	public record struct Color32 (byte r, byte g, byte b, byte a)
	{
		public static implicit operator Color (Color32 c) => new Color (c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	}

	public enum KeyCode
	{
		Escape
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// The type is ignored and nothing adds it, unlike Unity, which adds the required component
		/// along with the script.
		/// </summary>
		public RequireComponent (Type requiredComponent)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
