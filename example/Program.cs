/*
 * Runs the game as a console program. start clears the engine, registers FootballScene.build,
 * queues the load and steps a frame so the scene gets built. Main then passes each typed line to
 * command until input ends or a line reads quit. A known command acts, steps its frames and prints
 * gs_state and the visible parts of the canvas.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part: registers the scene's builder, loads it, runs its frames and takes typed
/// commands, one a line. After each it prints what the screen shows.
/// </summary>
public class Program {

	/// <summary>
	/// Seconds per frame: 0.02, so 50 frames make one second.
	/// </summary>
	public const float FRAME = 0.02f;

	public static void Main () {
		start ();
		string line;
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			command (line.Trim ());
		}
	}

	public static void start () {
		Engine.reset ();
		Engine.addScene (FootballScene.NAME, FootballScene.build);
		SceneManager.LoadScene (FootballScene.NAME);
		// The load runs at the end of this step; the wait that follows runs one more frame so the
		// new scripts Start, then prints.
		Engine.step (FRAME);
		command ("wait " + FRAME);
	}

	public static void command (string line) {
		string[] words = line.Split (' ', 2);
		string arg = words.Length > 1 ? words [1] : "";
		int frames = 1;
		switch (words [0]) {
		case "click":
			click (arg);
			break;
		case "wait":
			// wait 1 gives 1 / 0.02 = 50 frames; wait 0.01 gives 0.5, which Math.Round takes to 0,
			// so no frame runs.
			frames = (int)Math.Round (float.Parse (arg, CultureInfo.InvariantCulture) / FRAME);
			break;
		case "goal":
			GameObject.Find (arg).SendMessage ("OnTriggerEnter2D", GameObject.Find ("Ball").GetComponent<Collider2D> ());
			break;
		case "land":
			Collision2D stick = new Collision2D ();
			stick.gameObject = GameObject.Find ("Stick");
			GameObject.Find (arg).transform.FindChild ("Pendulum").gameObject.SendMessage ("OnCollisionEnter2D", stick);
			break;
		default:
			Console.WriteLine ("commands: click PATH, wait SECONDS, goal Goal_1|Goal_2, land PLAYER, quit");
			// An unknown command prints the list and returns without stepping or printing.
			return;
		}
		for (int i = 0; i < frames; i++) {
			Engine.step (FRAME);
		}
		show ();
	}

	static void click (string path) {
		Transform target = UIManager.instance.transform;
		foreach (string name in path.Split ('/')) {
			// ?. carries a missing name through the rest of the path, which ends in "no button".
			target = target?.FindChild (name);
		}
		Button button = target?.GetComponent<Button> ();
		if (button == null) {
			Console.WriteLine ("no button " + path);
		} else if (!button.gameObject.activeInHierarchy) {
			Console.WriteLine (path + " is hidden");
		} else if (!button.interactable) {
			Console.WriteLine (path + " is not interactable");
		} else {
			button.onClick.Invoke ();
		}
	}

	static void show () {
		Console.WriteLine ("gs_state: " + GameManager.instance.gs_state);
		foreach (Transform item in UIManager.instance.transform) {
			if (item.gameObject.activeInHierarchy) {
				Console.WriteLine ("  " + item.name + ":" + describe (item));
			}
		}
	}

	static string describe (Transform item) {
		if (!item.gameObject.activeInHierarchy) {
			return "";
		}
		Button button = item.GetComponent<Button> ();
		if (button != null) {
			string label = button.GetComponentInChildren<Text> ().text.Replace ("\n", "\\n");
			return " " + item.name + "[" + label + "]" + (button.interactable ? "" : "(off)");
		}
		Text text = item.GetComponent<Text> ();
		string shown = text != null ? " \"" + text.text.Replace ("\n", "\\n") + "\"" : "";
		// Only items that are not buttons recurse, so a button shows just its label, not its
		// children.
		foreach (Transform child in item) {
			shown += describe (child);
		}
		return shown;
	}
}
