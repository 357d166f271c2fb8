/*
 * Runs the console host's Main with one input line per click and checks the printed lines. Each
 * test first writes the first-run flag to the prefs file, because GameLoop's Awake reads it while
 * Main runs.
 */
using UnityEngine;

public class TutorialTests {
	static string[] Run(string clicks)
	{
		var output = new StringWriter();
		Console.SetIn(new StringReader(clicks));
		Console.SetOut(output);
		Program.Main();
		// The final newline leaves an empty last entry, which the closing assertion of
		// FifthClickEndsTheTutorial expects.
		return output.ToString().Split('\n');
	}

	[Fact]
	public void FirstRunShowsEachStepAtItsTarget()
	{
		PlayerPrefs.SetInt("_FirstRun4", 0);
		Assert.Equal(new[] {
			"Tuto points at (-2, -3, 0)", "Label at (190, 320): Put number from 3 Block into table,",
			"Tuto points at (-1, 2, 0)", "Label at (235, 340): Put here : 3 + 5 + 2 + 1 + 2 = 13",
			"Tuto points at (-3, 3, 0)", "Label at (-35, 40): Click here to renew 3 Block",
			"Tuto points at (0, 3, 0)", "Label at (210, 40): Click here to delete 1 number in table",
			"Tuto points at (1, 2, 0)", "Label at (310, 140): Click here to delete 1 number in table" },
			Run("\n\n\n\n").Where(l => l.StartsWith("Tuto") || l.StartsWith("Label")));
	}

	[Fact]
	public void FifthClickEndsTheTutorial()
	{
		PlayerPrefs.SetInt("_FirstRun4", 0);
		GameLoop.Score.Set(7);
		var output = Run("\n\n\n\n\n");
		Assert.Equal(0, GameLoop.Score.Get());
		// Five input lines give six passes. The sixth comes after the fifth click has set the step
		// to 9, and it draws no label.
		Assert.Equal(5, output.Count(l => l.StartsWith("Label")));
		Assert.Equal(new[] { "LetStart shown: True", "LetStart shown after 1.6 s: False", "" }, output[^3..]);
		Assert.Equal(1, PlayerPrefs.GetInt("_FirstRun4"));
	}

	[Fact]
	public void SecondStartDrawsNoTutorial()
	{
		PlayerPrefs.SetInt("_FirstRun4", 1);
		Assert.DoesNotContain(Run("\n"), l => l.StartsWith("Tuto") || l.StartsWith("Label"));
	}
}
