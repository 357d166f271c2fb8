// Plays the Unity engine's part for the tutorial scene: builds the scene, calls Awake, Start, Update and OnGUI,
// and feeds a click for each line read from standard input, until it ends.
using UnityEngine;

public class Program {
	static List<MonoBehaviour> scripts;

	public static void Main()
	{
		// The scene list is static and Main runs once per test, so objects from an earlier run
		// must not stay findable.
		GameObject.scene.Clear();
		scripts = new List<MonoBehaviour>();
		var letStart = Place("LetStart", 0, 0);
		Place("BG_Page", 0, 0);
		Place("Sp1", -3, 3);
		Place("Sp2", 0, 3);
		Place("Sp3", 3, 3);
		var tuto = Add<Tuto>(Place("Tuto", 0, 0));
		var loop = Add<GameLoop>(Place("GameLoop", 0, 0));
		loop.ClassBlocks = new[] { Place("Block1", -2, -3), Place("Block2", 0, -3), Place("Block3", 2, -3) };
		// Example: i % 3 - 1 gives x of -1, 0 or 1 and i / 3 + 1 gives y of 1 or 2, so Num4 sits
		// at (0, 2).
		loop.ClassNums = Enumerable.Range(0, 6).Select(i => Add<Num>(Place("Num" + i, i % 3 - 1, i / 3 + 1))).ToArray();
		// Every script gets Awake before any gets Start, as in Unity.
		scripts.ForEach(s => s.Send("Awake"));
		scripts.ForEach(s => s.Send("Start"));
		do
		{
			Frames(20);
			if(tuto.gameObject.activeSelf)
			{
				Console.WriteLine("Tuto points at " + tuto.transform.position);
			}
			SendToActive("OnGUI");
		}
		while(Input.click = Console.ReadLine() != null);
		Console.WriteLine("LetStart shown: " + letStart.activeSelf);
		// 96 frames at 1/60 s is 1.6 s of game time.
		Frames(96);
		Console.WriteLine("LetStart shown after 1.6 s: " + letStart.activeSelf);
	}

	static GameObject Place(string name, float x, float y)
	{
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	static T Add<T>(GameObject o) where T : MonoBehaviour, new()
	{
		var s = o.AddComponent<T>();
		scripts.Add(s);
		return s;
	}

	// as Unity, only scripts whose object is active get Update and OnGUI
	static void SendToActive(string message)
	{
		scripts.FindAll(s => s.gameObject.activeSelf).ForEach(s => s.Send(message));
	}

	// a frame at 60 a second: Invoke's timers, then Update
	static void Frames(int count)
	{
		for(int i = 0; i < count; i++)
		{
			MonoBehaviour.Tick(1 / 60f);
			SendToActive("Update");
			// A click lasts one frame, like a button press.
			Input.click = false;
		}
	}
}
