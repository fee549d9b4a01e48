using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, as the scripts' ZClass is, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the program as the README's start command does, with its own prefs file, and types
// commands into it.
public abstract class Play : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;
	protected readonly string prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid());

	protected Play()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		Console.SetOut(output);
		Restart();
	}

	protected void Restart()
	{
		PlayerPrefs.Reload();
		Runner.Start(7);
	}

	protected string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string c in commands)
			Runner.Execute(c);
		return output.ToString().Substring(from);
	}

	protected static GameObject Find(string name) { return Engine.Find(name); }

	protected static string Text(string name) { return Find(name).GetComponent<TextMesh>().text; }

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
	}
}
