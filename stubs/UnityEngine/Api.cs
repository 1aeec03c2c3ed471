// Stand-in for the Unity engine (namespace UnityEngine): the plain values, statics and components
// that the game's scripts call. Input holds what the host sets; no sound is played.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	/// <summary>Holds the turn as Euler angles; the 2D game turns about Z only.</summary>
	public struct Quaternion {
		public Vector3 eulerAngles;
		public static Quaternion identity => default;
	}

	public static class Mathf {
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
	}

	public static class Random {
		static readonly System.Random generator = new();
		public static int Range(int min, int max) => generator.Next(min, max);
		public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Input {
		public static Vector3 acceleration;
		public static readonly Dictionary<string, float> axes = new();
		public static readonly HashSet<string> buttonsDown = new();
		public static readonly HashSet<int> mouseButtonsDown = new();
		public static float GetAxisRaw(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
		public static bool GetButtonDown(string buttonName) => buttonsDown.Contains(buttonName);
		public static bool GetMouseButtonDown(int button) => mouseButtonsDown.Contains(button);
	}

	public static class Application {
		public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game")).FullName;
		public static string loadedLevelName = "";
		/// <summary>Opens nothing: the address is kept for the host to show.</summary>
		public static string openedURL;
		public static void OpenURL(string url) => openedURL = url;
		/// <summary>There are no scenes: the name is kept and the next frame starts without the
		/// objects that DontDestroyOnLoad did not keep.</summary>
		public static void LoadLevel(string name) {
			loadedLevelName = name;
			Host.loading = true;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		/// <summary>Moves along its own axes.</summary>
		public void Translate(float x, float y, float z) {
			double a = rotation.eulerAngles.z * Math.PI / 180;
			position = new Vector3(position.x + (float)(x * Math.Cos(a) - y * Math.Sin(a)),
				position.y + (float)(x * Math.Sin(a) + y * Math.Cos(a)), position.z + z);
		}
		public void Rotate(float x, float y, float z) {
			var e = rotation.eulerAngles;
			rotation.eulerAngles = new Vector3(e.x + x, e.y + y, e.z + z);
		}
	}

	public class Collider2D : Component {}
	public class Collider : Component {}
	public class Collision2D {
		public GameObject gameObject;
	}
	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}
	public class AudioClip : Object {}
	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) {}
	}
	public class Camera : Component {
		public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();
	}
	public class Animator : Component {
		readonly Dictionary<string, bool> bools = new();
		public void SetBool(string name, bool value) => bools[name] = value;
		public bool GetBool(string name) => bools.TryGetValue(name, out var v) && v;
	}
	public class TextMesh : Component {
		public string text;
	}
}
