// The host: does Unity's part for the scripts in src/. It builds each scene in code with the
// project's classes, runs frames, and turns typed commands into taps, touches, tilt, keys and
// physics events, printing what the screen would show.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public class Host {
	/// <summary>
	/// Build order: Build's level numbers index this array, and Application.LoadLevel(string) maps
	/// a name back to its index.
	/// </summary>
	public static readonly string[] Levels = { "anamenu", "mapsecim", "DemoScene", "otoban", "Scene 2", "loadingg", "score" };
	/// <summary>
	/// Only fields declared on the script's own type, so Wire leaves inherited ones such as
	/// gameObject alone.
	/// </summary>
	const BindingFlags Declared = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
	/// <summary>
	/// Maps a name to the object that must be active for a tap and to the tap's action; Build
	/// replaces the map on every load.
	/// </summary>
	Dictionary<string, (GameObject obj, Action act)> buttons;
	/// <summary>
	/// Null outside rides, so physics commands there still run a frame but send nothing.
	/// </summary>
	GameObject bike;

	/// <summary>
	/// Resets statics an earlier Host may have changed, so each run starts like a new program;
	/// without clearing quitRequested, Run would stop at once.
	/// </summary>
	public Host()
	{
		Input.acceleration = default;
		Engine.frames = 0;
		BannerView.live.Clear();
		Application.quitRequested = false;
		Application.levels = Levels;
		Application.build = Build;
		Engine.Load(0);
		// Runs Start of the menu scripts before the first command is read.
		Engine.Frame();
	}

	public void Run(TextReader input)
	{
		string line;
		// Quit is checked before each read, so lines after a quitting tap are never read.
		while (!Application.quitRequested && (line = input.ReadLine()) != null)
			Do(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
	}

	void Do(string[] w)
	{
		switch (w.FirstOrDefault()) {
		case "click":
			// Only a registered button whose object is active can be tapped. Its action runs after
			// new behaviours start and before FixedUpdate, so a load it requests happens at the
			// end of this same frame.
			if (buttons.TryGetValue(w[1], out var b) && b.obj.active) Engine.Frame(b.act);
			else Console.WriteLine("no button " + w[1] + " to tap");
			break;
		case "touch":
			// Runs no frame: the touch lasts for the next frame only, and any phase word but began
			// means Ended.
			var pad = GameObject.Find(w[1]).GetComponent<GUITexture>();
			Input.touches = new[] { new Touch { position = pad.pixelInset.center, phase = w[2] == "began" ? TouchPhase.Began : TouchPhase.Ended } };
			break;
		// Frames never clear tilt, so it holds until the next tilt command.
		case "tilt": Input.acceleration = new Vector3(float.Parse(w[1]), 0, 0); break;
		case "key": Input.keys.Add(Enum.Parse<KeyCode>(w[1])); break;
		case "pass": Physics("OnTriggerExit", w[1], false); break;
		case "hit": Physics("OnCollisionEnter", w[1], true); break;
		case "enter": Physics("OnTriggerEnter", w[1], false); break;
		case "frames": for (int i = int.Parse(w[1]); i > 0; i--) Engine.Frame(); break;
		case "hediye":
			// Statics survive scene loads, so the value holds from here on.
			typeof(hediye).GetField(w[1]).SetValue(null, int.Parse(w[2]));
			break;
		case "show": Show(); break;
		case null: break;
		default: Console.WriteLine("unknown command " + w[0]); break;
		}
	}

	void Physics(string message, string name, bool collision)
	{
		// An object made here stays in the scene until the next load.
		var other = GameObject.Find(name) ?? new GameObject(name);
		var collider = other.GetComponent<Collider>() ?? (Collider)other.AddComponent(typeof(Collider));
		Engine.Frame(() => bike?.SendMessage(message, collision ? new Collision { gameObject = other } : collider));
	}

	void Show()
	{
		Console.WriteLine("screen " + Application.loadedLevelName);
		foreach (var o in Engine.objects.Where(o => o.active)) {
			if (o.GetComponent<Text>() is Text t) Console.WriteLine(o.name + ": " + t.text);
			if (o.GetComponent<Image>() is Image i) Console.WriteLine(o.name + " fill " + i.fillAmount);
			if (o.GetComponent<Camera>() is Camera c && c.enabled) Console.WriteLine("camera " + o.name);
			if (o.GetComponent<Animator>() is Animator a) Console.WriteLine(o.name + " attack " + a.GetBool("attack"));
		}
		Console.WriteLine("on: " + string.Join(", ", Engine.objects.Where(o => o.active).Select(o => o.name)));
		Console.WriteLine("off: " + string.Join(", ", Engine.objects.Where(o => !o.active).Select(o => o.name)));
		// turned is the rotation's x Euler angle.
		foreach (var o in Engine.objects.Where(o => o == bike || o.name.StartsWith("araba") || o.name.StartsWith("Terrain") || o.GetComponent<tekerlek>() != null))
			Console.WriteLine(o.name + " at " + o.transform.position + " turned " + o.transform.rotation.eulerAngles.x);
		Console.WriteLine("banner " + (BannerView.live.Any(b => b.shown) ? "shown" : "hidden"));
		Console.WriteLine("interstitial " + (InterstitialAd.last?.shown == true ? "shown" : "not shown"));
		Console.WriteLine("volume " + AudioListener.volume);
	}

	/// <summary>
	/// Inactive objects can't be found, so a later Add of the same name makes a second object.
	/// </summary>
	GameObject Obj(string name, bool active = true) => new GameObject(name) { active = active };

	T Add<T>(string name) where T : Component => (T)(GameObject.Find(name) ?? Obj(name)).AddComponent(typeof(T));

	/// <summary>Fills each empty public object field of c with the scene object named prefix + field name.</summary>
	T Wire<T>(T c, string prefix = "") where T : Component
	{
		foreach (var f in typeof(T).GetFields(Declared).Where(f => f.GetValue(c) == null)) {
			var o = GameObject.Find(prefix + f.Name) ?? Obj(prefix + f.Name);
			// GameObject fields take the object itself, and other fields take its existing
			// component of that type or a new one. BuildRide sets anim, yol and dvm first so Wire
			// keeps them.
			f.SetValue(c, f.FieldType == typeof(GameObject) ? o : o.GetComponent(f.FieldType) ?? o.AddComponent(f.FieldType));
		}
		return c;
	}

	void Button(string name, GameObject obj, Action act) => buttons[name] = (obj, act);

	void Build(int level)
	{
		Console.WriteLine("scene " + level + " " + Levels[level]);
		buttons = new Dictionary<string, (GameObject, Action)>();
		bike = null;
		switch (level) {
		case 0:
			var m = Wire(Add<menu>("menu"));
			var k = Wire(Add<kilit>("kilit"));
			Add<reklam>("reklam");
			var ads = Wire(Add<reklamADS>("reklamADS"));
			Add<reklamvideo>("reklamvideo");
			Add<hediye>("hediye");
			// Both scripts step together, so the display, price and lock all show the same bike.
			Button("sag", m.gameObject, () => { m.sag(); k.sag(); });
			Button("sol", m.gameObject, () => { m.sol(); k.sol(); });
			Button("oyna", k.oyna, m.play);
			Button("satinal", k.klt, k.satinal);
			Button("kapat", k.gameObject, k.kapat);
			Button("video", ads.gameObject, ads.ShowAd);
			break;
		case 1:
			var s = Wire(Add<mapscm>("mapscm"));
			Add<reklam>("reklam");
			foreach (var n in new[] { "col", "otoban", "sehir", "geri", "tr", "ing" })
				Button(n, s.gameObject, () => typeof(mapscm).GetMethod(n).Invoke(s, null));
			break;
		case 2: case 3: case 4:
			BuildRide();
			break;
		case 5:
			Add<loading>("loading");
			break;
		case 6:
			var sc = Wire(Add<scormenu>("scormenu"));
			Add<reklam>("reklam");
			Add<reklamiki>("reklamiki");
			Button("menuu", sc.gameObject, sc.menuu);
			Button("restart", sc.gameObject, sc.restart);
			break;
		}
	}

	void BuildRide()
	{
		// Made first, so every Add of motor below stacks onto this object.
		bike = Obj("motor");
		Add<RMCRealisticMotorcycleController>("motor");
		var t = Add<temas>("motor");
		t.anim = Add<Animator>("puan");
		Wire(t);
		var yc = Add<yolclon>("motor");
		yc.yol = Obj("Terrain");
		Wire(yc);
		Wire(Add<motorsecim>("motor"));
		Add<tekerlek>("teker on");
		Add<tekerlek>("teker arka");
		var y = Wire(Add<yon>("yon"));
		var pads = new[] { y.gaz, y.fren, y.sol, y.sag, y.on };
		// Pads of 100 pixels sit side by side, so each touch centre hits one pad only: gaz at (50,
		// 50), fren at (150, 50).
		for (int i = 0; i < pads.Length; i++) pads[i].pixelInset = new Rect(i * 100, 0, 100, 100);
		var p = Add<paused>("paused");
		p.dvm = Obj("dvm", false);
		Wire(p);
		var traffic = Enumerable.Range(1, 21).Where(i => i != 5 && i != 11).Select(i => ("araba" + i, "araba" + i))
			.Append(("araba22Pikap", "araba22")).Append(("araba23Kamyon", "araba23kamyon")).Append(("araba24Otobus", "otobus24"));
		int z = 0;
		foreach (var (name, script) in traffic)
			Obj(name).AddComponent(typeof(menu).Assembly.GetType(script)).transform.position = new Vector3(0, 0, z += 20);
		var ta = Add<TerrainAraba>("TerrainAraba");
		foreach (var f in typeof(TerrainAraba).GetFields(Declared))
			f.SetValue(ta, GameObject.Find("araba" + f.Name.Substring(1)));
		Wire(Add<mapotoban>("mapotoban"), "mapotoban ");
		foreach (var n in new[] { "Camera 1", "Camera 2" }) {
			var c = Add<Camera>(n);
			c.gameObject.tag = "MainCamera";
			c.enabled = n == "Camera 1";
		}
		Add<RMCCameraSwitcher>("RMCCameraSwitcher");
		Add<RMCInstructions>("RMCInstructions");
		Add<reklam>("reklam");
		Button("durdur", p.gameObject, p.durdur);
		// The pause menu buttons need dvm active, so they can't be tapped unpaused.
		Button("devam", p.dvm, p.devam);
		Button("restart", p.dvm, p.restart);
		Button("anamenu", p.dvm, p.anamenu);
		Button("nos", y.gameObject, y.nos);
	}

	public static void Main()
	{
		new Host().Run(Console.In);
	}
}
