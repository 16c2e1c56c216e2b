/*
 * Builds the game's three scenes in code and plays them from text commands. Start hands
 * SceneManager the builders Home, Play and Result in build order, loads scene 0 and runs one
 * frame. Each builder clears the two static tables, creates objects carrying the game's scripts,
 * wires their fields, and registers named button actions and labelled screen rows. Command plays
 * frames, sets or clears the single touch, or runs a button, then returns Screen, which calls
 * every row's getter at that moment.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: builds the game's three scenes from its scripts, standing in for the scene files, and plays them from typed commands.
/// </summary>
public static class Host {
	/// <summary>
	/// Keyed by the exact command line, such as "click start"; only the current scene's entries
	/// exist, since every builder clears the table first.
	/// </summary>
	static readonly Dictionary<string, Action> buttons = new Dictionary<string, Action>();
	static readonly List<Tuple<string, Func<string>>> screen = new List<Tuple<string, Func<string>>>();

	static void Main() {
		Start();
		Console.WriteLine(Screen());
		string line;
		while ((line = Console.ReadLine()) != null) {
			Console.WriteLine(Command(line));
		}
	}

	public static void Start() {
		// Cleared before the load so that a touch left from an earlier Start does not carry into
		// the new home scene.
		Input.touches = new Touch[0];
		SceneManager.buildList = new Action[] { Home, Play, Result };
		SceneManager.Load(0);
		// One deltaTime rounds to exactly one frame, so the home scene's Start messages run before
		// the first screen is printed.
		SceneManager.Play(Time.deltaTime);
	}

	public static string Command(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float value = 0;
		// True only for two words whose second word parses, read with a dot in any locale: "wait
		// 0.75" plays round(0.75 × 60) = 45 frames, while "wait" alone or "wait x" falls through
		// to the button lookup and ends as unknown.
		bool number = words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		if (number && words[0] == "wait") {
			SceneManager.Play(value);
		} else if (number && words[0] == "touch") {
			Input.touches = new[] { new Touch { position = new Vector2 { x = value } } };
		} else if (line == "release") {
			Input.touches = new Touch[0];
		} else if (buttons.ContainsKey(line)) {
			buttons[line]();
		} else {
			// Printed rather than returned, so the caller still gets the screen after an unknown
			// line.
			Console.WriteLine("unknown in scene " + SceneManager.activeScene + ": " + line);
		}
		return Screen();
	}

	public static string Screen() {
		return "scene " + SceneManager.activeScene + "\n" + string.Join("", screen.Select(s => s.Item1 + ": " + s.Item2() + "\n"))
			+ "playtime: " + PlayerPrefs.GetInt("playtime");
	}

	static void Home() {
		Clear();
		buttons["click start"] = StartButton("cover", "music").next;
	}

	static void Play() {
		Clear();
		Add<timer>("clock");
		Time_dis_h h = Add<Time_dis_h>("clock m");
		Time_dis_ten ten = Add<Time_dis_ten>("clock s0");
		time_dis first = Add<time_dis>("clock 0s");
		// Each assignment both stores a ten-image group on its script and passes it to Clock, so
		// the clock row reads the very images the scripts were given.
		Show("clock", Clock(h.NON = Digits(h, 10), ten.NON = Digits(ten, 10), first.NON = Digits(first, 10)));
		touch paddles = Add<touch>("paddles");
		paddles.L = new GameObject("L");
		paddles.R = new GameObject("R");
		paddles.L_n = Add<SpriteRenderer>("L_n").gameObject;
		paddles.R_n = Add<SpriteRenderer>("R_n").gameObject;
		Show("paddles", () => F(paddles.L.transform.rotation.z) + " " + F(paddles.R.transform.rotation.z));
		Show("glows", () => F(paddles.L_n.GetComponent<SpriteRenderer>().color.a) + " " + F(paddles.R_n.GetComponent<SpriteRenderer>().color.a));
		COUNT bottom = Add<COUNT>("bottom");
		bottom.gameObject.AddComponent<Collider>();
		Collider ball = Add<Collider>("ball");
		// Sends OnTriggerEnter, with the ball's Collider as argument, to each component of the
		// bottom object that defines it.
		buttons["hit"] = () => bottom.gameObject.SendMessage("OnTriggerEnter", ball);
		cal_scr_gg lives = Add<cal_scr_gg>("lives");
		lives.fading = Faded<RawImage>("cover");
		lives.save_ = Add<save>("save").gameObject;
		lives.NO = Digits(lives, 6);
		Show("lives", () => Shown(lives.NO));
		Animator character = Add<Animator>("character");
		character.state = "wait";
		character.gameObject.AddComponent<anim_cc>();
		character.gameObject.AddComponent<Detect_attack>();
		character.gameObject.AddComponent<Collider2D>();
		Collider2D enemy = Add<Collider2D>("enemy");
		buttons["attack"] = () => character.gameObject.SendMessage("OnTriggerEnter2D", enemy);
		Show("character", () => character.state + " " + F(character.time) + " random " + character.GetInteger("random"));
		Left_touch left = Add<Left_touch>("left");
		left.R = character;
		buttons["click left"] = left.playLEG;
	}

	static void Result() {
		Clear();
		end result = Add<end>("end");
		result.fading = Faded<RawImage>("cover");
		result.b = Faded<Image>("b");
		result.sc1 = Faded<Image>("sc1");
		result.sc = Faded<Image>("sc");
		result.again = Faded<Image>("again");
		GameObject save_ = Add<save>("save").gameObject;
		result.bs = new GameObject("bs");
		// The best digits sit under bs, so while bs is inactive none of them is active in
		// hierarchy and the row reads "-:--".
		BS_dis_h bh = Add<BS_dis_h>("best m", result.bs);
		BS_dis_ten bten = Add<BS_dis_ten>("best s0", result.bs);
		BS_dis_first bfirst = Add<BS_dis_first>("best 0s", result.bs);
		bh.save_ = bten.save_ = bfirst.save_ = save_;
		Show("best", Clock(bh.no = Digits(bh, 10), bten.no = Digits(bten, 10), bfirst.no = Digits(bfirst, 10)));
		result.ss = new GameObject("ss");
		SS_dis_h sh = Add<SS_dis_h>("run m", result.ss);
		SS_dis_ten sten = Add<SS_dis_ten>("run s0", result.ss);
		SS_dis_first sfirst = Add<SS_dis_first>("run 0s", result.ss);
		Show("run", Clock(sh.no = Digits(sh, 10), sten.no = Digits(sten, 10), sfirst.no = Digits(sfirst, 10)));
		Show("active", () => "bs " + result.bs.activeInHierarchy + " ss " + result.ss.activeInHierarchy);
		result.again.gameObject.AddComponent<again>();
		reset retry = result.again.gameObject.AddComponent<reset>();
		Fading fading = StartButton("retry cover", "retry music");
		buttons["click again"] = () => {
			retry.resetset();
			fading.next();
		};
		buttons["click exit"] = Add<exit>("exit").click_exit;
	}

	static void Clear() {
		buttons.Clear();
		screen.Clear();
	}

	/// <summary>
	/// The new object registers itself in SceneManager.objects, which Load cleared just before
	/// calling the builder, so it belongs only to this scene.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null) where T : Component, new() {
		GameObject gameObject = new GameObject(name);
		gameObject.transform.parent = parent == null ? null : parent.transform;
		return gameObject.AddComponent<T>();
	}

	static void Show(string label, Func<string> value) {
		screen.Add(Tuple.Create(label, value));
	}

	static Fading StartButton(string cover, string music) {
		Fading fading = Add<Fading>("fading");
		fading.fading = Faded<RawImage>(cover);
		fading.m = Add<AudioSource>(music);
		Show(music, () => F(fading.m.volume));
		return fading;
	}

	// A cover or a panel that fades, with its alpha on the screen.
	static T Faded<T>(string name) where T : Graphic, new() {
		// The CanvasRenderer holds the alpha that CrossFadeAlpha moves; it starts at 1, so the row
		// reads "1.00" until a fade runs.
		T graphic = Add<T>(name);
		CanvasRenderer renderer = graphic.gameObject.AddComponent<CanvasRenderer>();
		Show(name, () => F(renderer.GetAlpha()));
		return graphic;
	}

	// A digit group: images named 0 to count - 1 under the script's object.
	static Image[] Digits(Component group, int count) {
		return Enumerable.Range(0, count).Select(i => Add<Image>(i.ToString(), group.gameObject)).ToArray();
	}

	static Func<string> Clock(Image[] min, Image[] ten, Image[] first) {
		// A minute group showing "1", tens "0" and units "5" gives "1:05".
		return () => Shown(min) + ":" + Shown(ten) + Shown(first);
	}

	static string Shown(Image[] group) {
		string names = string.Concat(group.Where(i => i.enabled && i.gameObject.activeInHierarchy).Select(i => i.name));
		// A group with no visible image shows "-" rather than nothing.
		return names == "" ? "-" : names;
	}

	static string F(float value) {
		// Two decimals in invariant culture, so rows read "1.00" on any machine.
		return value.ToString("0.00", CultureInfo.InvariantCulture);
	}
}
