// The rules that the jobs rest on: unlocking, scores, stars, the pause menu, lanes and sliding.
using UnityEngine;
using Xunit;

public class RuleTests
{
	[Fact]
	public void NeitherTheLastLevelNorLevelSelectOpensALevel()
	{
		Game.Level(3);
		// CheckLocked opens no level when called from the last level or from level_select.
		locked_level.CheckLocked();
		Game.Play("0 enterbutton", "0 ps3_square");
		locked_level.CheckLocked();
		Assert.Equal(new[] { true, false, false }, locked_level.levelLocked);
	}

	[Fact]
	public void AScoreIsOnlyStoredOnceTheRunHasStopped()
	{
		Game.Level(1);
		// Three seconds into a run, no score has been stored for any level.
		Game.Play("3");
		Assert.Equal(new[] { 0, 0, 0 }, Game.Find("ScoreSystem(Clone)").GetComponent<ScoreSystem>().ScoreArray);
	}

	[Fact]
	public void EachStarThresholdPicksItsTexture()
	{
		Game.Select();
		var stars = Game.Find("star_rating").GetComponent<StarAchivement2>();
		// Level 1 thresholds: 49 gives no star, 50 one, 270 two and 420 three.
		foreach (var (score, texture) in new[] { (49, "no_star_texture"), (50, "star_1_texture"), (270, "star_2_texture"), (420, "star_3_texture") })
		{
			target_position.HighScoreArray = new[] { score, 0, 1349 };
			stars.Update();
			Assert.Equal(texture, StarAchivement2.StarArray[0].name);
		}
		// Level 3 uses other thresholds: 1349 still gives only two stars.
		Assert.Equal("star_2_texture", StarAchivement2.StarArray[2].name);
	}

	[Fact]
	public void EachStarThresholdGivesItsCountAndALowScoreKeepsTheLastOne()
	{
		Game.Select();
		var rating = Game.Find("star_rating").GetComponent<StarRatingSystem>();
		// StarRatingSystem gives 1, 2 and 3 stars at 350, 550 and 700; 349 gives no new count, so
		// the previous 3 stays.
		foreach (var (score, count) in new[] { (350, 1), (550, 2), (700, 3), (349, 3) })
		{
			target_position.HighScoreArray = new[] { score, 0, 950 };
			rating.Update();
			Assert.Equal(count, StarRatingSystem.StarArray[0]);
		}
		// For level 3, 950 already counts 3.
		Assert.Equal(3, StarRatingSystem.StarArray[2]);
	}

	[Fact]
	public void ThePauseMenuButtonsOnlyActWhilePaused()
	{
		Game.Level(1);
		// Circle, square and triangle are ignored while not paused: the level does not restart,
		// since about 0.1 s has passed since load, and the game does not quit.
		Assert.StartsWith("== level_1", Game.Play("0.1 ps3_circle ps3_square ps3_triangle"));
		Assert.False(Engine.Quitting);
		Assert.InRange(Time.timeSinceLevelLoad, 0.1f, 0.2f);
	}

	[Fact]
	public void LanesStopAtTheEdgesAndChangeOnlyOnTheGround()
	{
		Game.Level(1);
		var player = Game.Player.transform;
		// Holding right stops at the edge lane, z -5.
		Game.Play("1 Horizontal=1");
		Assert.Equal(-5, player.position.z);
		// A lane change pressed in the air is ignored.
		Game.Play("0.1 Jump", "0.3 Horizontal=-1");
		Assert.Equal(-5, player.position.z);
	}

	[Fact]
	public void ASlideNeedsTheGroundAndEndsHalfASecondAfterRelease()
	{
		Game.Level(1);
		// Pressing down in the air does not start a slide.
		Game.Play("1", "0.1 Jump", "0.3 down");
		Assert.NotEqual("slidepress", Game.Clip("migid@running"));
		Game.Level(1);
		// After release the slide stays in sliderelease with sparks for 0.4 s, and by 0.6 s it is
		// back to run with the sparks off.
		Game.Play("1", "0.3 down", "0.4");
		Assert.Equal("sliderelease", Game.Clip("migid@running"));
		Assert.True(Game.Find("Sparks").renderer.enabled);
		Game.Play("0.2");
		Assert.Equal("run", Game.Clip("migid@running"));
		Assert.False(Game.Find("Sparks").renderer.enabled);
	}
}
