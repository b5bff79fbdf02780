// One test for each job of the game, played through the scenes as the example builds them.
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class JobTests
{
	[Fact]
	public void TitleSetsTheScreenBlinksAndOpensTheInstructions()
	{
		Game.Start();
		// Each Play line starts with seconds to advance, followed by the inputs held; here the
		// prompt shows at 0.4 s, is gone 0.2 s later and returns after 0.5 s more, so it blinks.
		Assert.StartsWith("== title 964x580\n  red: PRESS ENTER TO START", Game.Play("0.4"));
		Assert.DoesNotContain("PRESS ENTER", Game.Play("0.2"));
		Assert.Contains("PRESS ENTER", Game.Play("0.5"));
		Assert.StartsWith("== instruction_scene", Game.Play("0 enterbutton"));
		Game.Start();
		Game.Play("0 Escape");
		Assert.True(Engine.Quitting);
	}

	[Fact]
	public void InstructionsAreRedPlacedFromTheScreenAndOpenLevelSelect()
	{
		Game.Start();
		Assert.StartsWith("== instruction_scene 964x580\n  red: Run to the finish", Game.Play("0 Return"));
		// The offset is the 964x580 screen minus (1108, 841), giving (-144, -261).
		Assert.Equal(new Vector2(964 - 1108, 580 - 841), Game.Find("instructions").guiText.pixelOffset);
		Assert.StartsWith("== level_select", Game.Play("0 enterbutton"));
		Game.Start();
		Game.Play("0 Return", "0 Escape");
		Assert.True(Engine.Quitting);
	}

	[Fact]
	public void LevelSelectMovesBetweenThePinsAndEntersOnlyOpenLevels()
	{
		Assert.Contains("Level: 1\n  white: Score: 0\n  white: HighScore: 0", Game.Select());
		// The bare "0" lines release the key between presses; two downs reach level 3 and a third
		// leaves it there.
		Assert.Contains("Level: 3\n  white: LOCKED", Game.Play("0 down", "0", "0 down", "0", "0 down"));
		Assert.Contains("Level: 2\n  white: LOCKED", Game.Play("0", "0 up"));
		Game.Play("2");
		// Two seconds after choosing level 2, the globe has turned to about 120 degrees around y.
		Assert.InRange(Game.Find("globe").transform.eulerAngles.y, 119.5f, 120.5f);
		// Level 2 is still locked, so cross leaves the game on level_select.
		Assert.StartsWith("== level_select", Game.Play("0 ps3_cross"));
		Assert.StartsWith("== instruction_scene", Game.Play("0 I"));
		// Coming back from the instructions keeps level 2 selected.
		Assert.Contains("Level: 2", Game.Play("0 Return"));
		// Reloading level_select must not add a second score or lock object.
		Assert.Single(Engine.Objects, g => g.name == "ScoreSystem(Clone)");
		Assert.Single(Engine.Objects, g => g.name == "LockSystem(Clone)");
		// The Alt plus digit shortcut enters level 3 even though it is locked.
		Assert.StartsWith("== level_3", Game.Play("0 RightAlt Alpha3"));
		Game.Select();
		Assert.StartsWith("== level_1", Game.Play("0 ps3_cross"));
	}

	[Fact]
	public void WinningALevelOpensTheNextForGood()
	{
		Game.Select();
		Assert.Equal(new[] { true, false, false }, locked_level.levelLocked);
		Game.Play("0 ps3_cross");
		Game.Dodge();
		// After the win, level 2's pin shows a score instead of LOCKED.
		Assert.Contains("Level: 2\n  white: Score: 0", Game.Play("0 ps3_cross", "0 down"));
		Assert.StartsWith("== level_2", Game.Play("0 ps3_cross"));
	}

	[Fact]
	public void AFinishedRunKeepsItsScoreAndTheHighScoreOnlyRises()
	{
		Game.Select();
		Game.Play("0 ps3_cross");
		var won = Regex.Match(Game.Dodge(), @"Level Score: (\d+)").Groups[1].Value;
		Assert.Contains($"Score: {won}\n  white: HighScore: {won}", Game.Play("0 ps3_cross"));
		Game.Play("0 ps3_cross");
		// Without the lane change the run meets the middle lane's obstacles and ends with a
		// smaller score.
		var lost = Regex.Match(Game.RunTo(float.MaxValue), @"Level Score: (\d+)").Groups[1].Value;
		Assert.True(int.Parse(lost) < int.Parse(won));
		// The last score is replaced by the lower one, but the high score keeps the earlier win.
		Assert.Contains($"Score: {lost}\n  white: HighScore: {won}", Game.Play("0 ps3_cross"));
	}

	[Fact]
	public void TheHighScorePicksTheStars()
	{
		Game.Select();
		// With a level 1 score of 600, one frame later StarAchivement2 shows three stars while
		// StarRatingSystem counts 2, since their thresholds differ (see RuleTests).
		Game.Find("ScoreSystem(Clone)").GetComponent<ScoreSystem>().ScoreArray[0] = 600;
		Assert.Contains("texture: star_3_texture", Game.Play("0.1"));
		Assert.Equal(2, StarRatingSystem.StarArray[0]);
	}

	[Fact]
	public void TheRunnerRunsOnFasterChangesLaneJumpsAndSlides()
	{
		Game.Level(1);
		Game.Play("1");
		var player = Game.Player.transform;
		var body = Game.Player.GetComponent<CharacterController>();
		// After one second the runner has covered 10 to 16 units and sped up to about 2.3.
		Assert.InRange(player.position.x, 10, 16);
		Assert.InRange(auto_run.pureSpeed, 2.25f, 2.35f);
		Assert.Equal(3.456097f, body.height);
		// Holding Horizontal at -1 moves the runner to the lane at z 0.
		Game.Play("0.3 Horizontal=-1");
		Assert.Equal(0, player.position.z);
		// A slide plays slidepress, lights the sparks and shrinks the controller from 3.456097 to
		// 1.
		Game.Play("0.3 down");
		Assert.Equal("slidepress", Game.Clip("migid@running"));
		Assert.True(Game.Find("Sparks").renderer.enabled);
		Assert.Equal(1, body.height);
		Game.Play("0.2 Jump");
		Assert.True(player.position.y > 0);
		// Two seconds after the jump, the runner is back near the ground.
		Game.Play("2 Jump");
		Assert.InRange(player.position.y, -1, 2);
		Assert.Contains("audio: jump", Game.Log.ToString());
		// A speed set to 25 is held down to 20 on the next frame.
		auto_run.pureSpeed = 25;
		Game.Play("0");
		Assert.Equal(20, auto_run.pureSpeed);
	}

	[Fact]
	public void ObstaclesAheadTripAndSlowTheRunner()
	{
		Game.Level(1);
		// In the middle lane, an obstacle ahead at about x 203 is found by a forward raycast,
		// trips the runner and cuts speed to 2 to 2.2.
		Game.RunTo(203);
		Assert.Equal("tripping", Game.Clip("migid@running"));
		Assert.Contains("forward raycasting", Game.Log.ToString());
		Assert.InRange(auto_run.pureSpeed, 2, 2.2f);
		Game.RunTo(320);
		Assert.Equal("fall", Game.Clip("obs_granny"));
		Game.RunTo(340);
		Assert.Equal("fall", Game.Clip("obs_walking_granny"));
		Assert.Equal("fall", Game.Clip("obs_exta_boy1_walking"));
		Assert.Equal("fall", Game.Clip("obs_extra_boy2_walking"));
		Game.RunTo(392);
		Assert.Equal("Take 001", Game.Clip("scaffolding"));
		Game.Level(1);
		// In the left lane the runner stays above speed 5 up to x 290, then slows between 290 and
		// 300.
		Game.Play("0.2 Horizontal=-1");
		Game.RunTo(290);
		Assert.True(auto_run.pureSpeed > 5);
		Game.RunTo(300);
		Assert.InRange(auto_run.pureSpeed, 2, 2.2f);
		// The end door's clip only starts when the runner reaches the finish.
		Assert.Null(Game.Clip("end_auto_door_v3"));
		Game.RunTo(float.MaxValue);
		Assert.Equal("Take 001", Game.Clip("end_auto_door_v3"));
	}

	[Fact]
	public void DistanceAndSpeedCountUpAndFreezeAtTheEnd()
	{
		Game.Level(1);
		Game.Play("0.2 Horizontal=-1");
		// Distance shows a nonzero number once the run has moved.
		Assert.Matches(@"Distance: [1-9]\d*m\n  white: Speed: \d+m/hr", Game.Play("1"));
		Assert.False(Game.Find("Fluffy Smoke").renderer.enabled);
		while (ingame_GUI.totalSpeed < 30) Game.Play("0.02");
		Game.Play("0.02 Jump");
		Assert.True(Game.Find("Fluffy Smoke").renderer.enabled);
		Assert.Equal("fastrun", Game.Clip("migid@running"));
		var end = Regex.Match(Game.RunTo(float.MaxValue), @"Distance: \d+m\n  white: Speed: \d+m/hr").Value;
		// Two seconds after the run ends, distance and speed read the same and the smoke is off.
		Assert.Contains(end, Game.Play("2"));
		Assert.False(Game.Find("Fluffy Smoke").renderer.enabled);
	}

	[Fact]
	public void TheTimeRunsOutForARunThatDoesNotDodge()
	{
		Game.Level(1);
		// Level 1's clock shows 0 : 29 after half a second.
		Assert.Contains("white: Time: 0 : 29", Game.Play("0.5"));
		var screen = Game.RunTo(float.MaxValue);
		// Level 1 reports the loss as YOU LOSE with a red time and no time bonus, while level 3
		// shows TIME UP in white.
		Assert.Contains("white: YOU LOSE\n  red: Time: 0 : 00\n  white: Total Distance: ", screen);
		Assert.Contains("Total Time Bonus: 0", screen);
		Assert.Equal("lose", Game.Clip("migid@running"));
		Game.Level(3);
		screen = Game.RunTo(float.MaxValue);
		Assert.Contains("white: TIME UP\n  white: Time: 0 : 00\n  white: Total Distance: ", screen);
		Game.Play("0.5");
		Assert.Equal("lose", Game.Clip("migid@running"));
	}

	[Fact]
	public void PassedGatesDisappearAndTheCountFalls()
	{
		Game.Level(1);
		// Level 1 starts with three gates.
		Assert.Contains("Gate's Left: 3", Game.Play("0.1"));
		Game.RunTo(125);
		Assert.Contains("Gate's Left: 2", Game.Play("0"));
		// The passed gate is gone, leaving the gantries at x 270 and 420.
		Assert.Equal(new[] { 270f, 420f }, GameObject.FindGameObjectsWithTag("gantry").Select(g => g.transform.position.x));
		Assert.Contains("Gate's Left: 0", Game.Dodge());
	}

	[Fact]
	public void ReachingTheFinishWinsWithTheResults()
	{
		Game.Level(1);
		var screen = Game.Dodge();
		Assert.Contains("white: YOU WIN", screen);
		// The shown total distance is one more than ingame_GUI.totalDistance, and the bonus is ten
		// times FinalTime.
		Assert.Contains($"Total Distance: {ingame_GUI.totalDistance + 1}\n  white: Total Time Bonus: {ScoreSystem.FinalTime * 10}\n  white: Level Score: {end_point.GetTotalScore()}\n  texture: end_background\n  white: NEXT", screen);
		Assert.InRange(ScoreSystem.FinalTime, 1, 29);
		// The seconds left are zero padded to two digits.
		Assert.Contains($"Time: 0 : {ScoreSystem.FinalTime:00}\n", screen);
		Assert.Equal("win", Game.Clip("migid@running"));
		Assert.Equal(new[] { true, true, false }, locked_level.levelLocked);
	}

	[Fact]
	public void TheNextButtonReturnsToLevelSelectOnceShown()
	{
		Game.Level(1);
		// Triangle does nothing until NEXT is shown on the results.
		var screen = Game.Play("0.1 ps3_triangle");
		Assert.StartsWith("== level_1", screen);
		Assert.DoesNotContain("NEXT", screen);
		Assert.Contains("NEXT", Game.Dodge());
		Assert.StartsWith("== level_select", Game.Play("0 ps3_triangle"));
	}

	[Fact]
	public void ThePauseMenuStopsTimeAndRestartsReturnsOrQuits()
	{
		Game.Level(1);
		Game.Play("1");
		Assert.Contains("white: PAUSED", Game.Play("0 enterbutton"));
		var x = Game.Player.transform.position.x;
		// While paused, a second passes with the return_main texture shown and the runner still at
		// x.
		Assert.Contains("texture: return_main", Game.Play("1"));
		Assert.Equal(x, Game.Player.transform.position.x);
		Assert.DoesNotContain("PAUSED", Game.Play("0 enterbutton"));
		Game.Play("1", "0 enterbutton");
		// Circle restarts level 1 with the runner back near x 0.
		Assert.StartsWith("== level_1", Game.Play("0 ps3_circle"));
		Assert.InRange(Game.Player.transform.position.x, 0, 1);
		Game.Play("1", "0 enterbutton");
		Assert.StartsWith("== level_select", Game.Play("0 ps3_square"));
		// Square returns to level_select with the time scale restored to 1.
		Assert.Equal(1, Time.timeScale);
		// Triangle in the pause menu quits.
		Game.Play("0 LeftAlt Alpha1", "0 enterbutton", "0 ps3_triangle");
		Assert.True(Engine.Quitting);
		Game.Level(1);
		Game.Play("0 Escape");
		Assert.True(Engine.Quitting);
	}

	[Fact]
	public void WalkersAreSpawnedWalkStopWhenTheyFallAndAreRemovedBehind()
	{
		Game.Start();
		// One second on the title spawns two walkers; only the walking granny's copy has no clip
		// playing.
		Game.Play("1");
		var people = Engine.Objects.Where(g => g.name.EndsWith("(Clone)")).ToList();
		Assert.Equal(2, people.Count);
		Assert.Contains(people, p => p.transform.position.x < 21);
		Assert.Contains(people, p => p.transform.position.x > -29);
		Assert.All(people, p => Assert.Equal(p.name == "obs_walking_granny(Clone)" ? null : "walk", p.animation.playing));
		Game.Level(1);
		Game.RunTo(340);
		var fallen = Game.Find("obs_exta_boy1_walking").transform.position.x;
		Game.Play("0.5");
		// A fallen walker stays in place.
		Assert.Equal(fallen, Game.Find("obs_exta_boy1_walking").transform.position.x);
		Assert.True(Game.Find("obs_extra_girl_walking").transform.position.x < 324);
		// Once the runner is 51 units past it, the fallen walker is gone.
		Game.RunTo(fallen + 51);
		Assert.Null(Game.Find("obs_exta_boy1_walking"));
	}

	[Fact]
	public void PropsTakeTheirPlacesShowNearAndGoOncePassed()
	{
		Game.Level(1);
		Game.Play("1.1");
		// After 1.1 s the walkers and the glass panel hold their placed positions.
		Assert.Equal(-5, Game.Find("obs_extra_girl_walking").transform.position.z);
		Assert.Equal(-1.2f, Game.Find("obs_extra_boy2_walking").transform.position.z);
		Assert.Equal(new Vector3(150, 2.414526f, -11.21451f), Game.Find("glass_panel").transform.position);
		Assert.Equal(4.403383, Game.Find("Main Camera").transform.position.y, 4);
		Assert.Equal(2.672678, Game.Find("Main Camera").transform.position.z, 4);
		Assert.False(Game.Find("travelator").renderer.enabled);
		Assert.Equal(14, Engine.Objects.Count(g => g.name == "floor"));
		// A script logged 583 on a line of its own.
		Assert.Contains("\n583\n", Game.Log.ToString());
		Game.RunTo(215);
		// The travelator is hidden at the start and shown by x 215; the obstacle collision shows
		// by x 265.
		Assert.True(Game.Find("travelator").renderer.enabled);
		Assert.False(Game.Find("obstacles_collision").renderer.enabled);
		Game.RunTo(265);
		Assert.True(Game.Find("obstacles_collision").renderer.enabled);
		Assert.Equal(400, Game.Find("puddle").transform.position.x);
		// Floor pieces behind x 200 are removed once passed.
		Assert.DoesNotContain(Engine.Objects, g => g.name == "floor" && g.transform.position.x < 200);
	}

	[Fact]
	public void TheMusicAndTheSkyOutliveSceneLoadsAndTheSkyTurns()
	{
		Game.Level(2);
		Assert.NotNull(Game.Find("BackgroundMusic"));
		// The sky turns at two degrees per second of game time.
		Assert.Equal(2 * Time.time, Game.Find("skybox").transform.eulerAngles.y, 3);
	}
}
