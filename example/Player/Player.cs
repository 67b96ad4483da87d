// 例子：做引擎的那一部分。它建好驾驶场景，像 Inspector 那样连好脚本的字段，调用 Start，
// 然后一行一个地执行标准输入里的事件（按钮、碰撞、帧、按键、触摸、档位、界面）。
// Example host: does the Unity engine's part for the driving scene, and no more. See README.md.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Host for the driving scene: Setup builds every object and wires the scripts' fields, then Handle
/// turns each input line into engine calls. Two lists track what this host made: scene holds every
/// object so the next Setup can destroy it, and scripted holds the objects that get Start, Update
/// and OnGUI, in the order they were created.
/// </summary>
public static class Player
{
	/// <summary>
	/// 场景里的对象
	/// </summary>
	static readonly List<GameObject> scene = new List<GameObject> ();
	/// <summary>
	/// 挂着脚本的对象
	/// </summary>
	static readonly List<GameObject> scripted = new List<GameObject> ();
	/// <summary>
	/// 下面几帧的触摸
	/// </summary>
	static readonly Queue<Touch[]> touchFrames = new Queue<Touch[]> ();

	/// <summary>
	/// These objects have no components and all sit at z 0. The gui command checks whether some of
	/// them are active to report which lights are on.
	/// </summary>
	static readonly string[] cameraAndLights = {
		"Camera_car", "MainCamera", "shangchezhunbei_came", "shineideng", "Torus01", "TurnLeft", "TurnRight",
		"turn_cube_left", "turn_cube_right", "turn_cube_yuanguang", "turn_cube_jinguang", "Cube_fagxiangpan"
	};

	/// <summary>
	/// 考试的线，沿着道路每隔 10 米一根
	/// </summary>
	static readonly string[] courseLines = {
		"qibujieshu", "st_zx", "_zx_start_cube", "_zx_end_cube", "ed_zx",
		"_bgcd_start_cube", "_bgcd_chedao1_cube", "_bgcd_chedao2_cube", "_bgcd_chedao3_cube", "_bgcd_chedao4_cube", "_bgcd_end_cube",
		"_chaoche_start_cube", "_chaoche_chedao1_cube", "_chaoche_chedao2_cube", "_chaoche_chedao3_cube", "_chaoche_chedao4_cube", "_chaoche_end_cube",
		"_huiche_start_cube", "_huiche_jiansu_cube", "_huiche_end_cube",
		"_tgxx_start_cube", "_tgxx_jiansu_cube", "_tgxx_end_cube",
		"_tgrxhd_start_cube", "_tgrxhd_jiansu_cube", "_tgrxhd_end_cube",
		"_tggjzt_start_cube", "_tggjzt_jiansu_cube", "_tggjzt_end_cube",
		"_tgszlk_start_cube", "_tgszlk_jiansu_cube", "_tgszlk_end_cube",
		"_bmjjd_start_cube", "_bmjjd_end_cube",
		"_zzw_start_cube", "_zuozhuan_start_cube", "_zuozhuan_end_cube", "_zzw_end_cube",
		"_youzhuan_start_cube", "_youzhuan_end_cube",
		"_dt_start_cube", "_dt_error_cube", "_dt_error1_cube", "_dt_end_cube",
		"_kbtc_start_cube", "_kbtc_error_cube", "_kbtc_end_cube"
	};

	static void Main (string[] args)
	{
		// UTF8Encoding(false) writes no byte-order mark, so the first printed line compares equal
		// to plain text. The scripts' Chinese text still comes out as UTF-8.
		Console.OutputEncoding = new System.Text.UTF8Encoding (false);
		Setup (args);
		string line;
		// Input ends when ReadLine returns null, at end of input. Each line is handled fully
		// before the next one is read.
		while ((line = Console.ReadLine ()) != null) {
			Handle (line);
		}
	}

	/// <summary>
	/// A type counts as a script when it comes from the same assembly as MoveToForm. Engine and
	/// NGUI types such as Collider or UISlider do not, so objects made only of those never receive
	/// Start, Update or OnGUI.
	/// </summary>
	static GameObject Create (string name, float z, params Type[] components)
	{
		GameObject obj = new GameObject (name);
		obj.transform.position = new Vector3 (0, 0, z);
		foreach (Type type in components) {
			obj.AddComponent (type);
		}
		scene.Add (obj);
		if (Array.Exists (components, type => type.Assembly == typeof(MoveToForm).Assembly))
			scripted.Add (obj);
		return obj;
	}

	static T Widget<T> (string name) where T : Component
	{
		return Create (name, 0, typeof(T)).GetComponent (typeof(T)) as T;
	}

	/// <summary>
	/// 建场景；参数 key=value 是主菜单设置的 PlayerPrefs；然后调用每个脚本的 Start
	/// </summary>
	public static void Setup (string[] prefs)
	{
		// GameObject.Find returns the first object with a name. Objects left over from an earlier
		// Setup would shadow the new ones, so they are destroyed first.
		foreach (GameObject obj in scene) {
			UnityEngine.Object.Destroy (obj);
		}
		scene.Clear ();
		scripted.Clear ();
		touchFrames.Clear ();
		// Held keys, queued touches and prefs are reset as well, so one run's input cannot leak
		// into the next.
		Input.keysHeld.Clear ();
		Input.touches = new Touch[0];
		PlayerPrefs.DeleteAll ();

		// The car carries both scripts, so any message sent to carMain reaches MoveToForm and
		// basesic alike.
		GameObject car = Create ("carMain", 0, typeof(MoveToForm), typeof(basesic));
		AudioSource engine = Widget<AudioSource> ("Camera");
		engine.clip = Resources.Load ("engine", typeof(AudioClip)) as AudioClip;
		foreach (string name in cameraAndLights) {
			Create (name, 0);
		}
		// 直线行驶的直线：沿着道路的中心线
		Create ("_start_point_cube", 0);
		// courseLines has 47 names, placed at z 10, 20, … 470. The end point shares z 470 with the
		// last line, _kbtc_end_cube.
		Create ("_end_point_cube", 10 * courseLines.Length);
		for (int i = 0; i < courseLines.Length; i++) {
			Create (courseLines[i], 10 * (i + 1), typeof(Collider));
		}
		Create ("common_mouse", 0, typeof(common_mouse));
		Create ("capscreen", 0, typeof(capscreen));
		Create ("gotoMain", 0, typeof(gotoMain));

		// These assignments stand in for what the Inspector would link. They must run before
		// Start, because Start reads them.
		MoveToForm move = car.GetComponent (typeof(MoveToForm)) as MoveToForm;
		move.youmen = Widget<UISlider> ("youmen");
		move.dangwei = Widget<UISlider> ("dangwei");
		move.fangxiagnpanValue = Widget<UISlider> ("fangxiagnpanValue");
		// The label sits on the button's own object, which is where gui reads the button text
		// through GetComponentInChildren.
		move.BT_reg = Create ("BT_reg", 0, typeof(UIButton), typeof(UILabel)).GetComponent (typeof(UIButton)) as UIButton;
		move._tg0 = Widget<UIToggle> ("_tg0");
		move._tg1 = Widget<UIToggle> ("_tg1");
		move._tg2 = Widget<UIToggle> ("_tg2");
		move._tg3 = Widget<UIToggle> ("_tg3");
		move._tg4 = Widget<UIToggle> ("_tg4");
		move._tg5 = Widget<UIToggle> ("_tg5");
		move._tg6 = Widget<UIToggle> ("_tg6");
		move._tg0.value = true;

		foreach (string pref in prefs) {
			// The split happens at the first '=' only, so "a=b=c" stores "b=c" under "a", and a
			// bare "a" stores an empty string.
			string[] keyValue = pref.Split (new[] { '=' }, 2);
			PlayerPrefs.SetString (keyValue[0], keyValue.Length > 1 ? keyValue[1] : string.Empty);
		}
		// Start runs once, after all wiring and prefs are in place, in the order the scripts were
		// created.
		SendAll ("Start");
	}

	/// <summary>
	/// 脚本抛出的异常打印出来，然后继续，和 Unity 一样
	/// </summary>
	static void Send (GameObject obj, string method, object value)
	{
		try {
			obj.SendMessage (method, value);
		} catch (Exception e) {
			// Only the exception's type name and message are printed. The current line and later
			// lines still run.
			Console.WriteLine (e.GetType ().Name + ": " + e.Message);
		}
	}

	static void SendAll (string method)
	{
		foreach (GameObject obj in scripted) {
			Send (obj, method, null);
		}
	}

	/// <summary>
	/// 执行一行事件
	/// </summary>
	public static void Handle (string line)
	{
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		GameObject car = GameObject.Find ("carMain");
		MoveToForm move = car.GetComponent (typeof(MoveToForm)) as MoveToForm;
		switch (words[0]) {
		case "frame":
			// "frame" without a count runs one frame. Each frame takes the next queued touches, or
			// none, then calls Update, then counts down the held keys, then ends the frame.
			int frames = words.Length > 1 ? int.Parse (words[1]) : 1;
			for (int n = 0; n < frames; n++) {
				Input.touches = touchFrames.Count > 0 ? touchFrames.Dequeue () : new Touch[0];
				SendAll ("Update");
				// The keys are copied into a list because entries are removed inside the loop. A
				// key set to 60 is seen by exactly 60 Updates: it drops to 0 and is removed after
				// the 60th.
				foreach (KeyCode key in new List<KeyCode> (Input.keysHeld.Keys)) {
					if (--Input.keysHeld[key] == 0)
						Input.keysHeld.Remove (key);
				}
				UnityEngine.Object.EndFrame ();
			}
			break;
		case "key":
			// The key name must match a KeyCode member, otherwise Enum.Parse throws. The frame
			// count defaults to 1.
			Input.keysHeld[(KeyCode)Enum.Parse (typeof(KeyCode), words[1])] = words.Length > 2 ? int.Parse (words[2]) : 1;
			break;
		case "touch":
			// "touch x1 y1 x2 y2" queues two frames: Began at the first point, then Ended at the
			// second. Later frames have no touches until more are queued.
			touchFrames.Enqueue (new[] { new Touch { phase = TouchPhase.Began, position = new Vector2 (float.Parse (words[1]), float.Parse (words[2])) } });
			touchFrames.Enqueue (new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2 (float.Parse (words[3]), float.Parse (words[4])) } });
			break;
		case "gear":
			// 档位组：选中一个，其余的取消
			for (int i = 0; i <= 6; i++) {
				(GameObject.Find ("_tg" + i).GetComponent (typeof(UIToggle)) as UIToggle).value = i == int.Parse (words[1]);
			}
			// The toggles are set before the message is sent, so dangweionclick sees the new gear.
			Send (car, "dangweionclick", null);
			break;
		case "gui":
			SendAll ("OnGUI");
			Transform t = car.transform;
			Console.WriteLine ("BT_reg: " + move.BT_reg.GetComponentInChildren<UILabel> ().text);
			Console.WriteLine ("youmen: " + move.youmen.value + "  fangxiagnpanValue: " + move.fangxiagnpanValue.value);
			Console.WriteLine ("carMain: (" + t.position.x + ", " + t.position.y + ", " + t.position.z + ") heading " + t.eulerAngles.y);
			string lights = string.Empty;
			foreach (string name in new[] { "TurnLeft", "TurnRight", "turn_cube_left", "turn_cube_right", "turn_cube_yuanguang", "turn_cube_jinguang" }) {
				if (GameObject.Find (name).activeSelf)
					lights += " " + name;
			}
			Console.WriteLine ("lights on:" + lights);
			break;
		default:
			// [对象] 方法 [参数]：按钮的点击，或者车碰到的线
			int at = words.Length > 1 && GameObject.Find (words[0]) != null ? 1 : 0;
			// The first word is a target only when it names an object and more words follow.
			// "capscreen onclick" calls onclick on capscreen, while "jiasu" calls jiasu on
			// carMain.
			GameObject target = at == 1 ? GameObject.Find (words[0]) : car;
			string method = words[at];
			object argument = words.Length > at + 1 ? words[at + 1] : null;
			// For OnTrigger messages the second word names a course line, and its Collider is
			// passed in place of the string, e.g. "OnTriggerEnter _zx_start_cube".
			if (method.StartsWith ("OnTrigger"))
				argument = GameObject.Find (words[at + 1]).GetComponent (typeof(Collider));
			Send (target, method, argument);
			break;
		}
	}
}
