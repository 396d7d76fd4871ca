// A stand-in for the Unity engine, not Unity: the value types and static services that the
// scripts in src/ call, doing their work plainly. Left out: the rest of Unity's API, quaternion
// maths (a Quaternion only carries its Euler angles), input devices (keys are held by Input.Set)
// and scene files (the example builds the scenes).
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => $"({x:0.000}, {y:0.000}, {z:0.000})";
	}

	public struct Vector2
	{
		public float x, y;
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color Lerp(Color from, Color to, float t) => new Color(Mathf.Lerp(from.r, to.r, t), Mathf.Lerp(from.g, to.g, t), Mathf.Lerp(from.b, to.b, t), Mathf.Lerp(from.a, to.a, t));
		public override string ToString() => $"RGBA({r:0.000}, {g:0.000}, {b:0.000}, {a:0.000})";
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) => a + (b - a) * System.Math.Clamp(t, 0f, 1f);
		public static float Round(float f) => (float)System.Math.Round(f);
		public static float Max(float a, float b) => System.Math.Max(a, b);
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();
		// The max is left out for whole numbers and included for floats, as in Unity.
		public static int Range(int min, int max) => source.Next(min, max);
		public static float Range(float min, float max) => min + (max - min) * (float)(source.Next(int.MaxValue) / (double)(int.MaxValue - 1));
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => System.Console.WriteLine(message);
	}

	public static class Input
	{
		internal static readonly Dictionary<string, float> held = new Dictionary<string, float>();
		// Stand-in only: the example or a test holds a named axis or button (1 or -1) or lets it go (0).
		public static void Set(string name, float value) => held[name] = value;
		public static float GetAxis(string name) => held.TryGetValue(name, out float value) ? value : 0;
		public static bool GetButton(string name) => GetAxis(name) != 0;
	}

	public static class Application
	{
		// The build index last asked for; the scene's objects go at the end of the frame.
		public static int loadedLevel { get; internal set; }
		internal static bool loading;
		public static void LoadLevel(int index) { loadedLevel = index; loading = true; }
	}
}
