/// <summary>
/// Drives the touch scripts with single touches on a 1000 × 1000 screen viewed by a camera at z
/// −10, then checks where pieces end up, what they log and what they spawn. Follow runs one shared
/// sequence for touch_3, touch_4 and touch_5, given the message each logs and the delay before its
/// explosion.
/// </summary>
public class TouchTests : Scene
{
	// A camera 10 in front of the origin; the piece at x = 1 is seen at screen x 586.6, and x = 0.6
	// at the pieces' depth of 9.5 at screen x 554.7.
	public TouchTests()
	{
		Screen.width = Screen.height = 1000;
		Obj("camera", "MainCamera", z: -10).AddComponent<Camera>();
	}

	static GameObject Piece()
	{
		var piece = Obj("piece", x: 1);
		piece.AddComponent<Collider>();
		piece.AddComponent<Renderer>();
		return piece;
	}

	static void Follow<T>(string message, float delay) where T : MonoBehaviour
	{
		Obj("check_touch");
		var piece = Piece();
		var look = piece.GetComponent<Renderer>().material;
		// dynamic lets one helper set theExplosion and thesounds on each of the three script
		// types.
		dynamic script = piece.AddComponent<T>();
		script.theExplosion = Prefab("boom");
		script.thesounds = Prefab("sounds");
		// The touch hits the piece and pulls it to depth 9.5 (z −0.5). At that depth, screen x
		// 586.6 maps to 1 × 9.5 / 10 = 0.95.
		Touch(586.6f, 500);
		Host.Frame(0.02f);
		Assert.Equal(0.95f, piece.transform.position.x, 2);
		Assert.Equal(-0.5f, piece.transform.position.z, 3);
		Assert.Contains("SendMessage " + message + " has no receiver!", Host.log);

		piece.SendMessage("right");
		Assert.NotEqual(Color.white, look.color);
		look.color = Color.white;
		piece.SendMessage("destroy");
		Assert.NotEqual(Color.white, look.color);
		Run(delay * 0.9f);
		// With no delay, boom is already there, since Run(0) steps no frames. With a one-second
		// delay it is still absent after 0.9 s.
		Assert.Equal(delay == 0, (bool)GameObject.Find("boom(Clone)"));
		Run(0.2f);
		Assert.NotNull(GameObject.Find("boom(Clone)"));
		Assert.NotNull(GameObject.Find("sounds(Clone)"));
		// This is where x 0.6 would be seen. The destroyed piece no longer follows, so x stays
		// 0.95.
		Touch(554.7f, 500);
		Host.Frame(0.02f);
		Assert.Equal(0.95f, piece.transform.position.x, 2);
	}

	[Fact]
	public void Piece3FollowsTheFingerUntilDestroyed() => Follow<touch_3>("touch3", 0);

	[Fact]
	public void Piece4FollowsTheFingerUntilDestroyed() => Follow<touch_4>("touch4", 0);

	[Fact]
	public void Piece5FollowsTheFingerUntilDestroyedASecondLater() => Follow<touch_5>("touch5", 1);

	[Fact]
	public void OnlyATouchOnTheObjectMovesIt()
	{
		var piece = Piece();
		piece.AddComponent<touch_move_this>();
		Touch(500, 500);
		Host.Frame(0.02f);
		Assert.Equal(1, piece.transform.position.x);
		Touch(586.6f, 500, TouchPhase.Moved);
		Host.Frame(0.02f);
		Assert.Equal(0.95f, piece.transform.position.x, 2);
		Assert.Equal(-0.5f, piece.transform.position.z, 3);
	}

	[Fact]
	public void OneFingerScrollsTheItemWithinItsLimits()
	{
		Obj("board").AddComponent<Collider>().size = new Vector3(20, 20, 1);
		var item = Obj("item", z: 5);
		Obj("scroller").AddComponent<touch_drag>().targetItem = item;
		var finger = new Touch { position = new Vector2(500, 500), deltaPosition = new Vector2(100, 20), phase = TouchPhase.Moved };
		Input.touches = new[] { finger };
		// A drag of (100, 20) pixels moves the item by (1, 0.2), so 0.01 per pixel. Five more
		// frames would reach x 6, but x stops at 2.5 and z never changes.
		Host.Frame(0.02f);
		Assert.Equal(1, item.transform.position.x, 3);
		Assert.Equal(0.2f, item.transform.position.y, 3);
		Run(0.1f);
		Assert.Equal(2.5f, item.transform.position.x, 3);
		Assert.Equal(5, item.transform.position.z);

		Input.touches = new[] { finger, finger };
		// Six one-finger frames at 0.2 each give y 1.2, and y is still 1.2 after five frames with
		// two fingers down.
		Run(0.1f);
		Assert.Equal(1.2f, item.transform.position.y, 3);
	}

	[Fact]
	public void OnlyPieceFiveIsTheRightWord()
	{
		var target = Obj("target");
		var look = target.AddComponent<Renderer>().material;
		var sound = target.AddComponent<AudioSource>();
		var check = target.AddComponent<collid_5>();
		check.sparkleEmitter = Prefab("sparkle");
		check.audioClip = new AudioClip { name = "ding" };
		Obj("gun");
		Host.Frame(0.5f);
		Assert.Equal(0.75f, look.color.r, 3);
		Host.Frame(0.5f);
		Assert.Equal(1, look.color.r, 3);

		target.SendMessage("OnCollisionEnter", new Collision(Obj("7")));
		Assert.Empty(sound.played);
		// Only the collider named 5 counts. It spawns sparkle, greys the target, plays ding, and
		// removes collid_5 on the next frame.
		target.SendMessage("OnCollisionEnter", new Collision(Obj("5")));
		Assert.NotNull(GameObject.Find("sparkle(Clone)"));
		Assert.Equal(Color.grey, look.color);
		Assert.Equal("ding", sound.played[0].name);
		Host.Frame(0.02f);
		Assert.True(target.GetComponent<collid_5>() == null);
	}
}
