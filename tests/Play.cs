using System;
using System.IO;
using System.Linq;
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
		Runner.Start(7);
	}

	protected string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string c in commands)
			Runner.Execute(c);
		return output.ToString().Substring(from);
	}

	protected string Output { get { return output.ToString(); } }

	// The active object of that name where there is one, as two share the name tick.
	protected static GameObject Find(string name)
	{
		return Engine.objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
	}

	protected static string Text(string name) { return Find(name).GetComponent<TextMesh>().text; }

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
	}
}

// Plays seat 1 as a person would: chooses on the boards and taps its cards in hand order until one
// is taken.
public abstract class SeatOnePlay : Play
{
	protected static bool Shown(string name)
	{
		GameObject o = Find(name);
		return o != null && o.activeInHierarchy;
	}

	protected static bool SeatOneToPlay
	{
		get { return Shown("Table") && ZClass.playTurn == 1 && ZClass.playerOneBool && ZClass.gameReady && !ZClass.finishedGame && Time.timeScale > 0; }
	}

	// Taps seat 1's cards in hand order until one goes; the code of the card played, or 0.
	protected int PlayCard()
	{
		for (int i = 0; i < 13; i++)
		{
			int card = ZClass.PlayerCards[0, i];
			if (card == 0)
				continue;
			Run("tap " + card);
			if (!ZClass.playerOneBool)
				return card;
		}
		return 0;
	}

	protected void Choose()
	{
		if (Shown("kozBlank"))
			Run("wait 0.5", "tap 10");
		else if (Shown("blank"))
		{
			Run("wait 1.3");
			for (int i = 0; i < 10 && Shown("blank") && Find("blank").transform.position.y < 1; i++)
				Run("tap " + i, "wait 0.1");
		}
	}

	// Plays until the scoreboard opens at the round's end.
	protected void PlayRound()
	{
		PlayUntil(() => Shown("skorTablosu"));
		Assert.True(Shown("skorTablosu"));
		Run("wait 0.1");
	}

	protected void PlayUntil(System.Func<bool> done)
	{
		for (int frames = 0; !done() && frames < 20000; frames += 6)
		{
			Choose();
			if (SeatOneToPlay)
				Run("wait 0.3");
			if (SeatOneToPlay)
				Assert.NotEqual(0, PlayCard());
			else
				Run("wait 0.1");
		}
	}
}

public static class Private
{
	public static object Call(object target, string method, params object[] args)
	{
		return target.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(target, args);
	}
}
