// The start: plays Unity's part. It builds each scene's objects, calls Awake, Start and Update,
// and takes each argument as one frame: a key held down (Escape) or a button click (Selectlevel:3).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static string level;

	public static void Main(string[] args)
	{
		Application.build = Build;
		Application.quit = false;
		Application.LoadLevel(0);
		foreach (string step in args) {
			Frame(step);
			Debug.Log(Screen());
			if (Application.quit)
				break;
		}
	}

	static void Build(string name)
	{
		level = name;
		if (name == "MainMenu") {
			GuiMenu menu = new GameObject("GuiMenu").AddComponent<GuiMenu>();
			menu.Mainmenu = Make<Canvas>("Mainmenu");
			menu.quitMenu = Make<Canvas>("quitMenu");
			menu.rateUs = Make<Canvas>("rateUs");
			menu.play = Make<Button>("play");
			menu.exit = Make<Button>("exit");
			menu.level = Make<Button>("level");
			menu.rate = Make<Button>("rate");
		}
		else if (name == "LevelScreen") {
			GameObject levelSelect = new GameObject("LevelSelect");
			levelSelect.AddComponent<LockLevel>();
			levelSelect.AddComponent<LevelSelectScript>();
			for (int i = 2; i <= LockLevel.levels; i++)
				new GameObject("LockedLevel" + i);
		}
		else
			return; // level1 to level5 are the game's own levels, not part of this code: they load empty.
		// Blank placeholder art.
		Make<LoadingScreen>("LoadingScreen").texture = new Texture2D();
		Begin(Scripts());
	}

	static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	// The live MonoBehaviours of the current scene, as a copy: a load can happen while they run.
	static List<MonoBehaviour> Scripts() => GameObject.scene.Where(o => o)
		.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b).ToList();

	// Awake, then Start, as Unity does; a script that Awake destroyed doesn't start, one that Start added does.
	public static void Begin(List<MonoBehaviour> scripts)
	{
		scripts.ForEach(script => Call(script, "Awake"));
		scripts.Where(script => script).ToList().ForEach(script => Call(script, "Start"));
		Scripts().Except(scripts).ToList().ForEach(script => Call(script, "Start"));
	}

	static void Call(MonoBehaviour script, string method) =>
		script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);

	// Update on every live script, with the key held down; else the argument clicks a button.
	static void Frame(string step)
	{
		bool key = System.Enum.IsDefined(typeof(KeyCode), step);
		Input.held = key ? System.Enum.Parse<KeyCode>(step) : KeyCode.None;
		foreach (MonoBehaviour script in Scripts())
			if (script)
				Call(script, "Update");
		Input.held = KeyCode.None;
		if (!key)
			Click(step.Split(':', 2));
	}

	// The public method of that name on the current scene's scripts, static ones too.
	static void Click(string[] button)
	{
		foreach (MonoBehaviour script in Scripts()) {
			MethodInfo method = script.GetType().GetMethod(button[0], BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public);
			if (method != null) {
				method.Invoke(script, button[1..]);
				return;
			}
		}
		Debug.Log("No button " + button[0] + " in " + level);
	}

	// The loaded level, then each live object, whether it is active and its Behaviours enabled.
	static string Screen() => "[" + level + "]" + string.Concat(GameObject.scene.Where(o => o).Select(o => " | " + o.name
		+ (o.active ? "" : " inactive")
		+ string.Concat(o.components.OfType<Behaviour>().Where(b => b).Select(b => " " + b.GetType().Name + (b.enabled ? " on" : " off")))));
}
