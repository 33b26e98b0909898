// The console host: it plays the engine's part for the scripts in src/ and no more. It registers
// the scenes that Scenes builds, starts the game with Splash, and turns each line typed on standard
// input into the click, key press, wait, shot or hit that a player would make.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	static void Main ()
	{
		start ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			run (line);
	}

	public static void start ()
	{
		Scenes.register ();
		Engine.boot ("Splash");
	}

	public static void run (string line)
	{
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (word.Length == 0 ? "" : word[0]) {
			case "":
				break;
			case "click":
				click (word[1], word[2], word.Skip (3).ToArray ());
				Engine.frame (1f / 60);
				break;
			case "drag":
				drag (float.Parse (word[1], CultureInfo.InvariantCulture));
				break;
			case "key":
				Engine.press (Enum.Parse<KeyCode> (word[1]));
				Engine.frame (1f / 60);
				break;
			case "wait":
				for (int i = (int)Math.Round (float.Parse (word[1], CultureInfo.InvariantCulture) * 60); i > 0 && !Engine.quit; i--)
					Engine.frame (1f / 60);
				break;
			case "fire":
				fire ();
				break;
			case "hit":
				hit (word[1]);
				break;
			case "show":
				Console.WriteLine ("scene " + Engine.sceneName + ", time scale " + Time.timeScale);
				foreach (GameObject root in Engine.all.Where (o => o.transform.parent == null).ToArray ())
					show (root);
				break;
			case "prefs":
				Console.WriteLine (File.Exists (PlayerPrefs.path) ? File.ReadAllText (PlayerPrefs.path).TrimEnd () : "no prefs saved");
				break;
			default:
				Console.WriteLine ("unknown command: " + word[0]);
				break;
			}
		} catch (Exception e) {
			Console.WriteLine ("can't do " + line + ": " + (e.InnerException ?? e).Message);
		}
	}

	/// <summary>What a button does: calls a public method of a component of the loaded scene, unless
	/// every button that does it is off or not on screen, as the engine ignores a tap on a button that isn't
	/// interactable or isn't shown.</summary>
	static void click (string component, string method, string[] arguments)
	{
		string command = string.Join (" ", new[] { component, method }.Concat (arguments));
		Button[] buttons = Scenes.clicks.Where (c => c.Value == command).Select (c => c.Key).ToArray ();
		Component target = Engine.find (component);
		MethodInfo m = target == null ? null : target.GetType ().GetMethod (method);
		if (buttons.Length > 0 && buttons.All (b => !b.interactable || !b.gameObject.activeInHierarchy))
			Console.WriteLine (buttons[0].gameObject.name + (buttons.All (b => !b.interactable) ? ": button off" : ": not on screen") + ", nothing done");
		else if (target == null)
			Console.WriteLine ("no component " + component + " in " + Engine.sceneName);
		else if (m == null || m.GetParameters ().Length != arguments.Length)
			Console.WriteLine ("no method " + component + "." + method + " with " + arguments.Length + " arguments");
		else
			m.Invoke (target, m.GetParameters ().Select ((p, i) => Convert.ChangeType (arguments[i], p.ParameterType, CultureInfo.InvariantCulture)).ToArray ());
	}

	/// <summary>What a finger does on the stages panel: the drag begins, the scroll view moves the
	/// content along x under it, a frame is drawn, and the drag ends.</summary>
	static void drag (float pixels)
	{
		ScrollManager scroll = Engine.find<ScrollManager> ();
		if (scroll == null || !scroll.gameObject.activeInHierarchy || !scroll.enabled) {
			Console.WriteLine ("can't drag now");
			return;
		}
		scroll.beginDrag ();
		scroll.content.localPosition.x += pixels;
		Engine.frame (1f / 60);
		scroll.endDrag ();
	}

	/// <summary>What the weapon and its fire button do on a shot: a bullet spent, and a bullet flying
	/// with its action camera and a follower.</summary>
	static void fire ()
	{
		GamePlayManager manager = Engine.find<GamePlayManager> ();
		Gun gun = manager == null ? null : manager.mGunScript[0];
		if (gun == null || !manager.gamePlayObjects.activeInHierarchy || gun.AmmoIn + gun.Clip == 0) {
			Console.WriteLine ("can't fire now");
			return;
		}
		gun.AmmoIn = gun.Clip > 0 ? 1 : 0;
		gun.Clip = Math.Max (gun.Clip - 1, 0);
		manager.reduceBullets ();
		GameObject bullet = new GameObject ("Bullet"), camera = new GameObject ("Action Camera"), follower = new GameObject ("Follower");
		bullet.tag = "Bullet";
		bullet.AddComponent<Collider> ();
		camera.transform.SetParent (bullet.transform);
		follower.transform.SetParent (bullet.transform);
		camera.AddComponent<Camera> ().enabled = false;
		camera.AddComponent<IM_ActionCamera> ().mFollowScript = followerOf (camera, bullet);
		follower.AddComponent<FollowObj1> ().mFollowScript = followerOf (follower, bullet);
		Engine.wake (bullet);
	}

	static SmoothFollowCS followerOf (GameObject o, GameObject bullet)
	{
		SmoothFollowCS follow = o.AddComponent<SmoothFollowCS> ();
		follow.target = bullet.transform;
		return follow;
	}

	/// <summary>The bullet in flight strikes the shown target, in the ring named.</summary>
	static void hit (string ring)
	{
		GamePlayManager manager = Engine.find<GamePlayManager> ();
		GameObject bullet = Engine.all.FirstOrDefault (o => o.tag == "Bullet");
		GameObject target = manager == null ? null : manager.allTargets.FirstOrDefault (t => t.activeInHierarchy);
		if (bullet == null || target == null) {
			Console.WriteLine ("no bullet in flight");
			return;
		}
		Collision collision = new Collision { collider = bullet.GetComponent<Collider> (), transform = bullet.transform };
		collision.contacts = new[] { new ContactPoint { point = target.transform.position } };
		Engine.send (target, "OnCollisionEnter", collision);
		Engine.find<FloatingTextController> ().showText (ring, manager.total_Bullets);
	}

	static void show (GameObject o)
	{
		if (!o.activeSelf)
			return;
		foreach (Component c in o.GetComponents<Component> ()) {
			Text text = c as Text;
			Image image = c as Image;
			Button button = c as Button;
			ScrollManager scroll = c as ScrollManager;
			string click;
			if (text != null)
				Console.WriteLine ("  " + o.name + ": " + text.text.Replace ("\n", " | "));
			else if (image != null)
				Console.WriteLine ("  " + o.name + ": image " + (image.sprite == null ? "none" : image.sprite.name) + (image.fillAmount < 1 ? ", fill " + image.fillAmount : ""));
			else if (button != null)
				Console.WriteLine ("  " + o.name + ": button " + (button.interactable ? "on" : "off") + (Scenes.clicks.TryGetValue (button, out click) && click != null ? ", click: " + click : ""));
			else if (scroll != null && scroll.enabled)
				Console.WriteLine ("  " + o.name + ": page " + scroll.currentView + ", x " + (int)Math.Round (scroll.content.localPosition.x));
		}
		foreach (Transform child in o.transform.children.ToArray ())
			show (child.gameObject);
	}
}
