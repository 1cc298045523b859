// Stand-in for the Unity engine: device and asset types (Handheld, Input, KeyCode, TouchScreenKeyboard,
// AndroidJavaClass/Object, Texture/Texture2D, Renderer, Camera, AudioSource, AudioClip, Resources).
// Where they stand for the device they write one line to the log.
using System;
using System.Linq;

namespace UnityEngine
{
	public static class Handheld
	{
		public static void Vibrate() { Debug.Log("Handheld.Vibrate"); }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public static class Input
	{
		// Keys the host pressed (Host.PressKey) are down during that one frame.
		public static bool GetKeyDown(KeyCode key) { return Host.keysDown.Contains(key); }
	}

	public class TouchScreenKeyboard
	{
		public string text { get; set; }
		public bool done { get; set; }
		public bool active { get; set; }

		// Host.Type fills the last one opened.
		public static TouchScreenKeyboard Open(string text)
		{
			Debug.Log("TouchScreenKeyboard.Open");
			return Host.keyboard = new TouchScreenKeyboard { text = text, active = true };
		}
	}

	public class AndroidJavaObject
	{
		internal string className;

		internal AndroidJavaObject() { }
		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			Log("new", args);
		}

		public void Call(string methodName, params object[] args) { Log(methodName, args); }
		public ReturnType Call<ReturnType>(string methodName, params object[] args) { Log(methodName, args); return Make<ReturnType>(methodName); }
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { Log(methodName, args); return Make<ReturnType>(methodName); }
		public FieldType GetStatic<FieldType>(string fieldName) { Debug.Log("AndroidJava " + className + "." + fieldName); return Make<FieldType>(fieldName); }

		public override string ToString() { return className; }

		void Log(string member, object[] args)
		{
			Debug.Log("AndroidJava " + className + "." + member + "(" + string.Join(", ", args.Select(a => a == null ? "null" : a.ToString())) + ")");
		}

		/// <summary>
		/// Unity returns the Java side's result; here a string result is the class name, a dot and
		/// the member, an AndroidJavaObject result is a new object of that name, and any other type
		/// gets its default.
		/// </summary>
		T Make<T>(string member)
		{
			string name = className + "." + member;
			if (typeof(T) == typeof(string)) return (T)(object)name;
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject { className = name };
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { this.className = className; }
	}

	public enum TextureFormat { RGB24 = 3 }

	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public sealed class Texture2D : Texture
	{
		internal Texture2D() { }
		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) { this.width = width; this.height = height; }

		/// <summary>
		/// Both do nothing here; Unity copies the screen pixels into the texture and uploads them.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }
		// A blank 1x1 image.
		public byte[] EncodeToPNG() { return Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGNgYGAAAAAEAAH2FzhVAAAAAElFTkSuQmCC"); }
	}

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Camera : Behaviour { }

	public sealed class AudioClip : Object { }

	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// isPlaying stays true until Stop, since no sound is played; in Unity it turns false when
		/// the clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void PlayOneShot(AudioClip clip) { }
		public void Stop() { isPlaying = false; }
	}

	public static class Resources
	{
		// A blank asset of the asked type; a GameObject (or a component on one) is a new inactive placeholder.
		public static Object Load(string path, Type systemTypeInstance)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			if (systemTypeInstance == typeof(GameObject) || typeof(Component).IsAssignableFrom(systemTypeInstance))
			{
				var g = new GameObject(name) { placeholder = true, active = false };
				return systemTypeInstance == typeof(GameObject) ? g : (Object)g.GetComponent(systemTypeInstance);
			}
			var asset = (Object)Activator.CreateInstance(systemTypeInstance, true);
			asset.name = name;
			return asset;
		}
	}
}
