// Level 3's countdown (LevelCountdown): one second a second, and its time reaches the results.
using System.Text.RegularExpressions;
using Xunit;

public class CountdownTests
{
	[Fact]
	public void Level3TimeFallsByOneEachSecond()
	{
		Game.Level(3);
		// Each Play("1") advances one second, so consecutive screens differ by one second,
		// including the step from 1 : 00 to 0 : 59.
		Assert.Contains("Time: 1 : 00", Game.Play("1"));
		Assert.Contains("Time: 0 : 59", Game.Play("1"));
		Assert.Contains("Time: 0 : 58", Game.Play("1"));
	}

	[Fact]
	public void ALevel3WinScoresTheSecondsLeftAndLevelSelectShowsThatScore()
	{
		Game.Select();
		// Marking index 2 open lets the pin two steps down enter level 3 without first winning
		// level 2.
		locked_level.levelLocked[2] = true;
		Game.Play("0 down", "0", "0 down", "0 ps3_cross");
		var screen = Game.Dodge();
		var left = LevelCountdown.TotalTime;
		// A remainder of 10 to 59 seconds prints as two digits, so the expected text needs no zero
		// padding.
		Assert.InRange(left, 10, 59);
		Assert.Contains($"Time: 0 : {left}\n", screen);
		// The bonus is ten points per second left: 42 seconds left gives 420.
		Assert.Contains($"Total Time Bonus: {left * 10}\n", screen);
		var score = Regex.Match(screen, @"Level Score: (\d+)").Groups[1].Value;
		Assert.Contains($"Level: 3\n  white: Score: {score}\n", Game.Play("0 ps3_cross"));
	}
}
