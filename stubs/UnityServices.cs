// Stand-in for Unity's player services that the game's scripts call: Input (fed by the host for
// the next frame), Screen, Application (scene loading from Host.Scenes), Resources (clips from the
// Resources folder), AudioClip, AudioSource, Microphone, Debug, Collider and WaitForSeconds.
// Not the Unity engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began, Moved, Ended }
	public enum UserAuthorization { Microphone = 2 }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>What the current frame sees. The host's calls set what the next frame sees.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		static bool held, down, up, nextDown, nextUp;
		static KeyCode key, nextKey;
		static readonly List<Touch> touches = new List<Touch>(), nextTouches = new List<Touch>();

		public static void Press(Vector2 at) { mousePosition = at; nextDown = true; }
		public static void Move(Vector2 to) { mousePosition = to; }
		public static void Release(Vector2 at) { mousePosition = at; nextUp = true; }
		public static void Key(KeyCode code) { nextKey = code; }
		public static void Touch(Vector2 at, TouchPhase phase) { nextTouches.Add(new Touch { position = at, phase = phase }); }

		internal static void BeginFrame()
		{
			down = nextDown;
			up = nextUp;
			held = (held || down) && !up;
			key = nextKey;
			touches.Clear();
			touches.AddRange(nextTouches);
			nextDown = nextUp = false;
			nextKey = KeyCode.None;
			nextTouches.Clear();
		}

		internal static void EndFrame() { down = up = false; key = KeyCode.None; touches.Clear(); }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode code) { return key == code; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class Screen
	{
		public static int width = 1000, height = 800;
	}

	public static class Application
	{
		public static int loadedLevel = -1;
		public static string loadedLevelName = string.Empty;
		public static bool quit;
		static bool microphoneAllowed;

		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Host.Scenes.Count) Debug.LogError("Level " + index + " couldn't be loaded: it is not in the scene list.");
			else Host.Load(index);
		}

		public static void LoadLevel(string name)
		{
			int index = Host.Scenes.FindIndex(s => s.Key == name);
			if (index < 0) Debug.LogError("Level '" + name + "' couldn't be loaded: it is not in the scene list.");
			else Host.Load(index);
		}

		public static void Quit() { quit = true; Host.Log("quit"); }
		public static bool HasUserAuthorization(UserAuthorization mode) { return microphoneAllowed; }

		/// <summary>The user is asked, and allows it.</summary>
		public static void RequestUserAuthorization(UserAuthorization mode)
		{
			Host.Log("asks for the " + mode);
			microphoneAllowed = true;
		}
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public static class Resources
	{
		/// <summary>A clip from the Resources folder beside the program, or null when there is none.</summary>
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav");
			if (!File.Exists(file)) return null;
			byte[] wav = File.ReadAllBytes(file);
			// Length in seconds: the data chunk's size over the bytes per second.
			return new AudioClip { name = path, length = BitConverter.ToInt32(wav, 40) / (float)BitConverter.ToInt32(wav, 28) };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		float endsAt = float.MinValue;

		public bool isPlaying { get { return Host.time < endsAt; } }

		public void Play()
		{
			Host.Log("sound " + (clip ? clip.name : "(none)"));
			endsAt = clip ? Host.time + clip.length : float.MinValue;
		}

		public void Stop() { endsAt = float.MinValue; }
	}

	public static class Microphone
	{
		static readonly Dictionary<string, float> recording = new Dictionary<string, float>();

		/// <summary>A clip of the asked length; without looping, recording ends when it is full.</summary>
		public static AudioClip Start(string device, bool loop, int lengthSec, int frequency)
		{
			recording[device] = loop ? float.MaxValue : Host.time + lengthSec;
			Host.Log("recording from " + device);
			return new AudioClip { name = device, length = lengthSec };
		}

		public static bool IsRecording(string device) { return recording.TryGetValue(device, out float end) && Host.time < end; }
		public static void End(string device) { recording.Remove(device); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public class Collider : Component { }

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
