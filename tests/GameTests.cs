using System;
using UnityEngine;
using Xunit;

public class GameTests : Table1
{
	[Fact]
	public void WholeGame()
	{
		Run("tap Ayarlar", "wait 1.5", "tap fast", "key escape", "wait 1.5", "tap Naturel");
		for (int round = 1; round <= 20; round++)
		{
			PlayRound();
			Console.Error.WriteLine("round " + round + " oyun " + ZClass.oyun + " " + string.Join(",", ZClass.handCount));
			if (round < 20)
				Run("wait 0.5", "tap continue", "wait 0.1");
		}
		Console.Error.WriteLine(Run("show"));
	}
}
