/*
 * Plays exhibition matches of team 7 against team 10 through Start's scripts and checks the match
 * from the printed looks, reading positions with Start.At from the body lines. The tests cover the
 * one-second wait before the match scene, and moving, jumping and kicking by keys and by on-screen
 * touches. They also cover the opponent's play, goals with their kick-off resets, the clock
 * running out into the result panel, and pause.
 */
using System.Linq;

public class MatchTests {
	[Fact]
	public void ExhibitionStartsASecondAfterTheOpponentIsPicked () {
		string folder = Start.Saved ();
		// looks[0] is taken straight after the opponent is picked and looks[1] 1.1 s later; a
		// fresh folder has no saved length, and the clock reads 2:00.
		string[] looks = Start.Looks (Start.Picked + "look\nwait 1.1\nlook\n", folder);
		Assert.DoesNotContain ("body", looks[0]);
		Assert.Contains ("log: 7 -VS- 10\n", looks[0]);
		Assert.Contains ("sprite head: face 7\n", looks[1]);
		Assert.Contains ("sprite banner: banner 7\n", looks[1]);
		Assert.Contains ("sprite enemyHead: face 10\n", looks[1]);
		Assert.Contains ("text score: 0-0\ntext time: 2:00\n", looks[1]);
		Assert.DoesNotContain ("menu background", looks[1]);
		Assert.Equal ("exh", Start.Pref (folder, "mode"));
	}

	[Fact]
	public void KeysAndTouchesMoveAndJumpAndARaisedBootKicks () {
		string[] looks = Start.Looks (Start.Exhibition + "look\nwait 1\nlook\nclick startCountDown\nwait 1\nlook\ntouch shoot-btn 0.1\nlook\n"
			+ "touch arrow-right 0.35\nlook\ntouch shoot-btn 0.1\nlook\nkey LeftArrow 0.25\nlook\nkey UpArrow 0.1\nlook\nwait 1\ntouch arrow-up 0.1\nlook\n"
			+ "touch arrow-left 0.25\nkey RightArrow 0.5\nlook\n");
		// Before startCountDown is clicked nothing moves: both looks match from their first body
		// line on.
		Assert.Equal (looks[0].Split ("body ")[1..], looks[1].Split ("body ")[1..]);
		// Far from the ball the raised boot misses it; beside it, the boot kicks it up and forward.
		Assert.Equal (Start.At (looks[2], "ball"), Start.At (looks[3], "ball"));
		// looks[2] follows startCountDown, looks[3] a shoot touch and looks[4] a 0.35 s
		// right-arrow touch; each later look follows one more input.
		Assert.InRange (Start.At (looks[4], "player")[0], -2.7, -2.6);
		float[] ball = Start.At (looks[4], "ball"), kicked = Start.At (looks[5], "ball");
		Assert.True (kicked[0] > ball[0] && kicked[1] > ball[1]);
		// After a 0.25 s LeftArrow the player ends about one unit left of its place in looks[4].
		Assert.InRange (Start.At (looks[6], "player")[0], -3.7, -3.6);
		// A y above -1.8 means the player is off the ground after UpArrow; the next check does the
		// same for the arrow-up touch, after a second to land.
		Assert.True (Start.At (looks[7], "player")[1] > -1.8);
		Assert.True (Start.At (looks[8], "player")[1] > -1.8);
		Assert.InRange (Start.At (looks[9], "player")[0], -2.65, -2.55);
		// Holding the shoot button and an arrow at once kicks on the move.
		looks = Start.Looks (Start.Exhibition + "click startCountDown\nwait 0.5\ntouch shoot-btn arrow-right 0.45\nwait 2.75\nlook\n");
		Assert.Contains ("text score: 1-0\n", looks[0]);
	}

	[Fact]
	public void OpponentChasesJumpsAndKicksTowardsThePlayersGoal () {
		// After the player's kick the ball flies over the opponent, which jumps for it; then it
		// takes the ball at the kick-off and kicks it into the left goal.
		string[] looks = Start.Looks (Start.Exhibition + Start.Kick + "look\nwait 0.5\nlook\nwait 8.5\nlook\nwait 1.5\nlook\n");
		// A lower x means the opponent moved left towards the ball within 0.5 s, and a y above
		// -1.7 means it left the ground.
		Assert.True (Start.At (looks[1], "enemy")[0] < Start.At (looks[0], "enemy")[0]);
		Assert.True (Start.At (looks[1], "enemy")[1] > -1.7);
		float[] ball = Start.At (looks[2], "ball"), kicked = Start.At (looks[3], "ball");
		// The ball ending more than one unit further left within 1.5 s is the opponent's kick,
		// which also makes the score 1-1.
		Assert.True (kicked[0] < ball[0] - 1);
		Assert.Contains ("text score: 1-1", looks[3]);
	}

	[Fact]
	public void GoalsScoreShowTheBannerAndResetToAlternatingKickOffs () {
		// A pause in the kick-off hold leaves the next kick-off on the other side all the same.
		string[] looks = Start.Looks (Start.Exhibition + Start.Kick + "wait 2.75\nlook\nwait 2.75\nlook\nclick pauseBtn\nwait 0.55\nclick resumeBtn\nwait 6\nlook\nwait 1.75\nlook\n");
		Assert.Matches ("sound: goal[1-4]\n", looks[0]);
		Assert.Contains ("sprite goal: goal banner\n", looks[0]);
		Assert.Contains ("text score: 1-0\n", looks[0]);
		// After the player's goal the kick-off puts the player at (-4, -2) and the ball at (-2,
		// 0), on the player's side; after the opponent's goal the ball is at (2, 0) and the
		// opponent at x = 4.
		Assert.Equal (new float[] { -4, -2 }, Start.At (looks[1], "player"));
		Assert.Equal (new float[] { -2, 0 }, Start.At (looks[1], "ball"));
		Assert.DoesNotContain ("goal banner", looks[1]);
		Assert.Contains ("text score: 1-1\n", looks[2]);
		Assert.Equal (new float[] { 2, 0 }, Start.At (looks[3], "ball"));
		Assert.Equal (4, Start.At (looks[3], "enemy")[0], 0);
		// Splitting all the output on the sound gives one part more than the number of times it
		// was played; exactly two kick-off sounds are expected.
		Assert.Equal (2, string.Concat (looks).Split ("sound: kick-off").Length - 1);
	}

	[Fact]
	public void ClockCountsDownToTheResultAndItsMainMenuButton () {
		string folder = Start.Saved ();
		// A match left after the opponent's goal counts nothing towards the next one.
		string exhibition = Start.Exhibition.Substring (Start.Menu.Length);
		string[] looks = Start.Looks (Start.Menu + "click settingsBtn\nclick 1 min\n" + exhibition + "click startCountDown\nwait 5\nclick pauseBtn\nwait 0.5\nclick pauseMainMenu\n"
			+ exhibition + "click startCountDown\nlook\nwait 1\nlook\nwait 58.5\nlook\nwait 1.5\nlook\nclick mainMenuBtn\nlook\n", folder);
		Assert.Contains ("text time: 1:00\n", looks[0]);
		Assert.Contains ("text time: 0:59\n", looks[1]);
		Assert.Contains ("text time: 0:01\n", looks[2]);
		Assert.Contains ("sound: whistle\n", looks[3]);
		Assert.Contains ("sprite background: menu background\n", looks[3]);
		Assert.Contains ("panel resultPanel\nsprite team: name 7\nsprite opponent: name 10\ntext teamScore: " + Start.Pref (folder, "playerScore")
			+ "\ntext opponentScore: " + Start.Pref (folder, "enemyScore") + "\n", looks[3]);
		Assert.DoesNotContain ("body", looks[3]);
		Assert.StartsWith ("ad: inapp\n", looks[4]);
		Assert.Contains ("panel iconsMenu\n", looks[4]);
		Assert.DoesNotContain ("resultPanel", looks[4]);
	}

	[Fact]
	public void PauseFreezesResumeGoesOnAndMainMenuLeaves () {
		string[] looks = Start.Looks (Start.Exhibition + "click startCountDown\nwait 1\nclick pauseBtn\nwait 0.5\nlook\nwait 2\nlook\n"
			+ "click resumeBtn\nwait 1\nlook\nkey Escape 0.5\nlook\nclick pauseMainMenu\nlook\n");
		Assert.Contains ("panel pausepanel\n", looks[0]);
		// Everything from the first body line on must be unchanged after 2 s more, which shows
		// that pause freezes play.
		Assert.Equal (looks[0].Substring (looks[0].IndexOf ("body")), looks[1].Substring (looks[1].IndexOf ("body")));
		Assert.DoesNotContain ("pausepanel", looks[2]);
		Assert.NotEqual (Start.At (looks[1], "enemy"), Start.At (looks[2], "enemy"));
		Assert.Contains ("panel pausepanel\n", looks[3]);
		Assert.Contains ("panel iconsMenu\n", looks[4]);
		Assert.DoesNotContain ("body", looks[4]);
	}
}
