// 替身：Unity 引擎的 UnityEngine。引擎本身不在这里重写：这里只有 src/ 的脚本用到的成员，各做自己平常的事。
// Stand-in for the Unity engine's UnityEngine assembly. The engine is not rebuilt: these are only the
// members that the scripts in src/ call, each doing its plain work. A host program (example/Player)
// does the engine's part: it makes the scene and calls Start, Update and OnGUI. Members marked "host"
// are the ones it uses for that.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object {
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		static readonly Dictionary<Object, float> destroyAfter = new Dictionary<Object, float> ();

		/// <summary>
		/// 组件从它的对象上删除，对象从场景中删除（host 也用）
		/// </summary>
		public static void Destroy (Object obj)
		{
			// Removes the object at once in this stub, unlike Unity, which destroys at the end of
			// the current frame.
			Component component = obj as Component;
			if (component != null)
				component.gameObject.components.Remove (component);
			else
				GameObject.scene.Remove (obj as GameObject);
		}

		/// <summary>
		/// t 秒之后删除，最早在这一帧结束时
		/// </summary>
		public static void Destroy (Object obj, float t)
		{
			destroyAfter[obj] = t;
		}

		/// <summary>
		/// host: 一帧结束，删除到时的对象
		/// </summary>
		public static void EndFrame ()
		{
			foreach (Object obj in new List<Object> (destroyAfter.Keys)) {
				destroyAfter[obj] -= Time.deltaTime;
				if (destroyAfter[obj] <= 0) {
					destroyAfter.Remove (obj);
					Destroy (obj);
				}
			}
		}
	}

	public sealed class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();

		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent (typeof(Transform)) as Transform;
			scene.Add (this);
		}

		public static GameObject Find (string name)
		{
			// Searches inactive objects too in this stub, unlike Unity, whose Find returns only
			// active objects.
			return scene.Find (g => g.name == name);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public Component AddComponent (Type componentType)
		{
			Component component = Activator.CreateInstance (componentType) as Component;
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		public void SendMessage (string methodName)
		{
			SendMessage (methodName, null);
		}

		/// <summary>
		/// 按名字调用对象上每个脚本的方法（私有的也一样）
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			foreach (Component component in components.ToArray ()) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// An object with no matching method is skipped silently here, unlike Unity, which
				// by default logs an error when a SendMessage has no receiver.
				if (!(component is MonoBehaviour) || method == null)
					continue;
				try {
					method.Invoke (component, method.GetParameters ().Length == 0 ? null : new object[] { value });
				} catch (TargetInvocationException e) {
					ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				}
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Transform transform {
			get { return gameObject.transform; }
		}

		/// <summary>
		/// 场景里没有子对象：在自身的对象上查找
		/// </summary>
		public T GetComponentInChildren<T> ()
		{
			return (T)(object)gameObject.GetComponent (typeof(T));
		}
	}

	public class Transform : Component {
		public Vector3 position { get; set; }
		public Vector3 eulerAngles { get; private set; }

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			Rotate (xAngle, yAngle, zAngle, Space.Self);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle, Space relativeTo)
		{
			// Ignores relativeTo and adds the angles without wrapping, so a heading can be -0.5.
			// Unity instead composes the rotation and reports eulerAngles in 0 to 360.
			eulerAngles = new Vector3 (eulerAngles.x + xAngle, eulerAngles.y + yAngle, eulerAngles.z + zAngle);
		}

		/// <summary>
		/// 在自身坐标系中移动：按绕 y 轴的朝向旋转
		/// </summary>
		public void Translate (Vector3 translation)
		{
			double heading = eulerAngles.y * Math.PI / 180;
			float sin = (float)Math.Sin (heading);
			float cos = (float)Math.Cos (heading);
			position = new Vector3 (position.x + translation.x * cos + translation.z * sin,
				position.y + translation.y,
				position.z + translation.z * cos - translation.x * sin);
		}
	}

	public class MonoBehaviour : Component {
		public static void print (object message)
		{
			Console.WriteLine (message);
		}

		/// <summary>
		/// 运行脚本的协程直到结束：WaitForEndOfFrame 只让它继续
		/// </summary>
		public void StartCoroutine (string methodName)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			IEnumerator routine = method.Invoke (this, null) as IEnumerator;
			// Unlike Unity, which resumes a coroutine on later frames, this runs every step inside
			// the call.
			while (routine.MoveNext ()) {
			}
		}
	}

	public class WaitForEndOfFrame {
	}

	public class Collider : Component {
	}

	public class AudioClip : Object {
		/// <summary>
		/// 没有声音文件：长度为 0 秒
		/// </summary>
		public float length;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public float volume = 1f;

		/// <summary>
		/// 没有声卡：写出声音的名字
		/// </summary>
		public void Play ()
		{
			Console.WriteLine (clip.name);
		}

		public void Stop ()
		{
		}
	}

	public static class Resources {
		/// <summary>
		/// 没有声音文件：给出这个名字的对象
		/// </summary>
		public static Object Load (string path, Type systemTypeInstance)
		{
			Object asset = Activator.CreateInstance (systemTypeInstance) as Object;
			asset.name = path;
			return asset;
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward {
			get { return new Vector3 (0, 0, 1); }
		}

		public static Vector3 back {
			get { return new Vector3 (0, 0, -1); }
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1f;
		}

		public static Color red {
			get { return new Color (1, 0, 0); }
		}

		public static Color blue {
			get { return new Color (0, 0, 1); }
		}
	}

	public enum Space { World, Self }

	public enum KeyCode { A, D }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum TextAnchor { LowerLeft }

	public enum TextureFormat { RGB24 }

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Mathf {
		public static float Sqrt (float f)
		{
			return (float)Math.Sqrt (f);
		}

		public static float Pow (float f, float p)
		{
			return (float)Math.Pow (f, p);
		}
	}

	public static class Time {
		/// <summary>
		/// host 设置；在那之前 1/60 秒
		/// </summary>
		public static float deltaTime = 1f / 60;
	}

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		/// <summary>
		/// host: 按住的键，和还要按住的帧数
		/// </summary>
		public static readonly Dictionary<KeyCode, int> keysHeld = new Dictionary<KeyCode, int> ();
		/// <summary>
		/// host: 这一帧的触摸
		/// </summary>
		public static Touch[] touches = new Touch[0];

		public static int touchCount {
			get { return touches.Length; }
		}

		public static bool GetKey (KeyCode key)
		{
			return keysHeld.ContainsKey (key);
		}
	}

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public static class GUI {
		/// <summary>
		/// 没有渲染器：把文字写成一行
		/// </summary>
		public static void Label (Rect position, string text, GUIStyle style)
		{
			Console.WriteLine (text);
		}
	}

	public static class Screen {
		public static int width;
		public static int height;
		public static int sleepTimeout;

		public static void SetResolution (int width, int height, bool fullscreen, int preferredRefreshRate)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application {
		public static string persistentDataPath {
			// Unlike Unity, which gives a per-application folder, this stub uses the process's
			// current directory.
			get { return Directory.GetCurrentDirectory (); }
		}

		/// <summary>
		/// 没有别的场景：写出场景的名字
		/// </summary>
		public static void LoadLevel (string name)
		{
			Console.WriteLine (name);
		}
	}

	public static class PlayerPrefs {
		static readonly Dictionary<string, string> prefs = new Dictionary<string, string> ();

		public static string GetString (string key)
		{
			string value;
			return prefs.TryGetValue (key, out value) ? value : string.Empty;
		}

		public static void SetString (string key, string value)
		{
			prefs[key] = value;
		}

		/// <summary>
		/// host: 清除所有的设置
		/// </summary>
		public static void DeleteAll ()
		{
			prefs.Clear ();
		}
	}

	public class Texture2D : Object {
		readonly System.Drawing.Bitmap pixels;

		public Texture2D (int width, int height, TextureFormat format, bool mipmap)
		{
			pixels = new System.Drawing.Bitmap (width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
		}

		/// <summary>
		/// 没有渲染器：像素保持空白
		/// </summary>
		public void ReadPixels (Rect source, int destX, int destY, bool recalculateMipMaps)
		{
		}

		public byte[] EncodeToPNG ()
		{
			using (MemoryStream png = new MemoryStream ()) {
				pixels.Save (png, System.Drawing.Imaging.ImageFormat.Png);
				return png.ToArray ();
			}
		}

		/// <summary>
		/// 没有显卡：没有可压缩的格式
		/// </summary>
		public void Compress (bool highQuality)
		{
		}
	}
}
