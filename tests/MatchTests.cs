using System.Linq;

public class MatchTests {
	[Fact]
	public void ExhibitionStartsASecondAfterTheOpponentIsPicked () {
		string folder = Start.Saved ();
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
		Assert.Equal (looks[0].Split ("body ")[1..], looks[1].Split ("body ")[1..]);
		// Far from the ball the raised boot misses it; beside it, the boot kicks it up and forward.
		Assert.Equal (Start.At (looks[2], "ball"), Start.At (looks[3], "ball"));
		Assert.InRange (Start.At (looks[4], "player")[0], -2.7, -2.6);
		float[] ball = Start.At (looks[4], "ball"), kicked = Start.At (looks[5], "ball");
		Assert.True (kicked[0] > ball[0] && kicked[1] > ball[1]);
		Assert.InRange (Start.At (looks[6], "player")[0], -3.7, -3.6);
		Assert.True (Start.At (looks[7], "player")[1] > -1.8);
		Assert.True (Start.At (looks[8], "player")[1] > -1.8);
		Assert.InRange (Start.At (looks[9], "player")[0], -2.65, -2.55);
	}
}
