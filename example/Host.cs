// The example host: plays the Unity engine's part for the game's scripts on the stand-in engine in
// stubs/UnityEngine. It builds the two scenes (the engine's scene files are not written), runs frames and
// reads commands, one a line, from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// Static, so every GUISkin field that Make fills, in each scene, shares this one skin, and a
	/// style change made by one script is seen by all. Its custom styles have no names, so GetStyle
	/// by name never finds one and returns a new style.
	/// </summary>
	private static readonly GUISkin skin = new GUISkin { customStyles = Enumerable.Range(0, 12).Select(i => new GUIStyle()).ToArray() };

	/// <summary>
	/// Reads until end of input; blank lines are skipped.
	/// </summary>
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim() != "")
			{
				Run(line.Trim());
			}
		}
	}

	/// <summary>Loads the menu scene and runs its first frame.</summary>
	public static void Start()
	{
		// Must be set before LoadScene, which calls it to fill the emptied scene.
		Engine.buildScene = Build;
		Engine.LoadScene(0);
		// This first frame calls each enabled behaviour's Start and draws the menu, so a first
		// click has controls to hit.
		Frame(0f);
	}

	/// <summary>
	/// Throws a NullReferenceException when no object has that name; otherwise gives the first
	/// component assignable to T, or null.
	/// </summary>
	public static T Get<T>(string objectName) where T : Component => (T)GameObject.Find(objectName).GetComponent(typeof(T));

	/// <summary>Makes an object with these components; a public GUISkin field gets the scene's skin, a public Texture2D field a blank texture named after it.</summary>
	private static GameObject Make(string name, GameObject parent, params Type[] types)
	{
		GameObject made = new GameObject(name);
		made.transform.parent = parent?.transform;
		foreach (Type type in types)
		{
			Component component = made.AddComponent(type);
			foreach (FieldInfo field in type.GetFields())
			{
				if (field.FieldType == typeof(GUISkin))
				{
					field.SetValue(component, skin);
				}
				else if (field.FieldType == typeof(Texture2D))
				{
					// The texture is named after its field, so GUI records it under that name and
					// tests click it by it, as with mapSnow.
					field.SetValue(component, new Texture2D(200, 100) { name = field.Name });
				}
			}
		}
		return made;
	}

	private static void Disable(GameObject holder, params Type[] types)
	{
		foreach (Type type in types)
		{
			((Behaviour)holder.GetComponent(type)).enabled = false;
		}
	}

	/// <summary>Scene 0 is the menu; any other is a level (one scene stands for every map).</summary>
	public static void Build(int index)
	{
		if (index == 0)
		{
			// Every menu screen lives on one object; only MainMenu and the AudioSource stay
			// enabled, and screens switch by toggling enabled.
			Disable(Make("Menu", null, typeof(MainMenu), typeof(MapChooser), typeof(Options), typeof(LevelChooser), typeof(Tutorial), typeof(GetPremium), typeof(AudioSource)),
				typeof(MapChooser), typeof(Options), typeof(LevelChooser), typeof(Tutorial), typeof(GetPremium));
			return;
		}
		// CarInput alone stays enabled, so driving is on and no overlay shows.
		Disable(Make("Main", null, typeof(CarInput), typeof(Popup), typeof(PauseMenu), typeof(OptionsInGame), typeof(WinFail)),
			typeof(Popup), typeof(PauseMenu), typeof(OptionsInGame), typeof(WinFail));
		GameObject truck = Make("truck9(Clone)", null, typeof(Rigidbody), typeof(Exploding));
		foreach (string wheel in new[] { "WheelFL", "WheelFR", "WheelRL2", "WheelRR2" })
		{
			Make(wheel, truck);
		}
		((Exploding)truck.GetComponent(typeof(Exploding))).exploding = new[] { Make("Door", truck).transform, Make("Hood", truck).transform };
		// This tag and collider are what the mine command hands to Mine.
		Make("Checker", truck, typeof(BoxCollider)).tag = "minechecker";
		Make("Explosion", Make("Mine", null, typeof(Mine), typeof(AudioSource)), typeof(ParticleEmitter), typeof(ParticleAnimator));
		GameObject crossing = Make("Crossing", null, typeof(SemaforTren));
		SemaforTren lights = (SemaforTren)crossing.GetComponent(typeof(SemaforTren));
		lights.light1 = (Light)Make("Light1", crossing, typeof(Light)).GetComponent(typeof(Light));
		lights.light2 = (Light)Make("Light2", crossing, typeof(Light)).GetComponent(typeof(Light));
	}

	/// <summary>
	/// Invariant culture, so 0.5 parses as one half whatever the machine's locale.
	/// </summary>
	private static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	/// <summary>Runs one command: each runs a frame (key: two) and prints the screen; show prints the state only.</summary>
	public static void Run(string line)
	{
		string[] words = line.Split(' ');
		// Stays 0 for every command but wait, so most commands run a frame in which no time
		// passes.
		float step = 0f;
		switch (words[0])
		{
			case "screen":
				Screen.width = int.Parse(words[1]);
				Screen.height = int.Parse(words[2]);
				break;
			case "click":
				// Only stored: the frame at the end of Run lets the first control whose rect holds
				// it take it.
				Input.click = new Vector3(Number(words[1]), Number(words[2]), 0f);
				break;
			case "key":
				KeyCode key = Enum.Parse<KeyCode>(words[1]);
				// The down frame runs here and the key-up frame at the end of Run, since Frame
				// clears both sets; a key command thus costs two frames.
				Input.down.Add(key);
				Frame(0f);
				Input.up.Add(key);
				break;
			case "wait":
				step = Number(words[1]);
				break;
			case "load":
				// Only queued; the frame at the end of Run builds the scene after its OnGUI.
				Application.LoadLevel(int.Parse(words[1]));
				break;
			case "mine":
				// No physics runs here, so the trigger message is sent by name with the truck's
				// Checker collider.
				Engine.Call(Get<Mine>("Mine"), "OnTriggerEnter", Get<Collider>("Checker"));
				break;
			case "win":
				WinFail.win = true;
				Get<WinFail>("Main").enabled = true;
				break;
			case "popup":
				// Drops the six characters of popup and its space; popup with no message throws.
				Get<Popup>("Main").message = line.Substring(6);
				Get<Popup>("Main").enabled = true;
				Get<CarInput>("Main").DisableGui(false);
				break;
			// A lights command without a second word throws here; any second word but start stops
			// the lights.
			case "lights" when words[1] == "start":
				Get<SemaforTren>("Crossing").StartLights();
				break;
			case "lights":
				Get<SemaforTren>("Crossing").StopLights();
				break;
			case "show":
				Show();
				return;
			default:
				Console.WriteLine("unknown command: " + line);
				return;
		}
		Frame(step);
	}

	private static void Frame(float step)
	{
		// The controls printed below come from this frame, drawn before any load.
		bool loaded = Engine.Frame(step);
		Console.WriteLine("-- frame, time " + Time.time);
		foreach (Drawn control in GUI.drawn)
		{
			Console.WriteLine(control);
		}
		if (loaded)
		{
			Console.WriteLine("-- scene " + Application.loadedLevel + " loaded: it shows from the next frame");
		}
	}

	private static void Show()
	{
		Console.WriteLine($"Level.map {Level.map}, Level.currentLevel {Level.currentLevel}, Time.timeScale {Time.timeScale}");
		Console.WriteLine("PlayerPrefs: " + string.Join(", ", PlayerPrefs.saved.Select(p => p.Key + " " + p.Value)));
		foreach (GameObject shown in Engine.objects)
		{
			List<string> parts = new List<string> { shown.name, "parent " + (shown.transform.parent?.gameObject.name ?? "none"), "tag " + shown.tag };
			foreach (Component component in shown.components)
			{
				switch (component)
				{
					// Light is a Behaviour, so this case must come first or lights would print
					// only enabled; Transforms and colliders match no case and are left out.
					case Light light:
						parts.Add("Light intensity " + light.intensity);
						break;
					case Behaviour behaviour:
						parts.Add(behaviour.GetType().Name + (behaviour.enabled ? " enabled" : " disabled"));
						break;
					case Rigidbody body:
						parts.Add("Rigidbody velocity " + body.velocity);
						break;
					case ParticleEmitter emitter:
						parts.Add("ParticleEmitter emit " + emitter.emit);
						break;
					case ParticleAnimator animator:
						parts.Add("ParticleAnimator autodestruct " + animator.autodestruct);
						break;
				}
			}
			Console.WriteLine(string.Join("; ", parts));
		}
	}
}
