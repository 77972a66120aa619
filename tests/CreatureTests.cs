/// <summary>
/// Drives each creature script through the test host frame by frame and checks the outcome through
/// positions, enabled flags, playing animations, played sounds and the host's log and GUI lines.
/// Walker builds the animation, audio and character-controller set that the AI scripts are given
/// here, and Facing reduces an orientation check to one cosine. A message that nothing handles is
/// logged as "has no receiver", so those log lines show when an AI sent Walk or IDLE.
/// </summary>
public class CreatureTests : Scene
{
	[Fact]
	public void ButterflyRisesWhileThePadIsHeldAndGlidesDownAfter()
	{
		var fly = Obj("butterfly", y: 19.5f);
		fly.AddComponent<Animation>();
		var controller = fly.AddComponent<CharacterController>();
		fly.AddComponent<AudioSource>();
		var ai = fly.AddComponent<EBunny_AIController>();
		ai.enabled = false;
		ai.idleTime = 100;
		ai.target = Obj("cursor", "Cursor").transform;
		var pad = Obj("pad").AddComponent<Joystick>();
		pad.touchZone.max = new Vector2(100, 100);
		var jump = fly.AddComponent<androidjump>();
		jump.flyTouchPad = pad;
		jump.butterfly = fly;
		jump.btn1 = new Texture2D { name = "btn1" };
		jump.btn2 = new Texture2D { name = "btn2" };
		jump.fly_height = 50;

		// The touch at (50, 50) falls inside the pad's zone, whose max is (100, 100). One 0.02 s
		// frame lifts y from 19.5 to 20.5, which is fly_height 50 times 0.02.
		Touch(50, 50);
		Host.Frame(0.02f);
		Assert.Equal(20.5f, fly.transform.position.y, 3);
		Assert.False(controller.enabled);
		Assert.True(ai.enabled);
		Assert.Contains("Texture (0, 0, 0, 0) btn1", Host.gui);

		// Releasing hands control back. In the same 0.02 s frame the butterfly drops 0.8 and
		// drifts 1.6 along x, the controller is on again, the AI is off, and flydown replaces
		// flying.
		Touch(50, 50, TouchPhase.Ended);
		Host.Frame(0.02f);
		Assert.Equal(19.7f, fly.transform.position.y, 3);
		Assert.Equal(1.6f, fly.transform.position.x, 3);
		Assert.True(controller.enabled);
		Assert.False(ai.enabled);
		Assert.True(fly.animation.IsPlaying("flydown"));
		Assert.False(fly.animation.IsPlaying("flying"));
		Assert.Contains("Texture (0, 0, 0, 0) btn2", Host.gui);
	}

	static GameObject Walker(string name, float x = 0, float z = 0)
	{
		var walker = Obj(name, x: x, z: z);
		walker.AddComponent<Animation>();
		walker.AddComponent<AudioSource>();
		walker.AddComponent<CharacterController>();
		return walker;
	}

	/// <summary>
	/// This is the cosine between the forward axis and the direction to the target. A value of 1
	/// means facing it straight on, so 0.999 allows about 2.6 degrees.
	/// </summary>
	static float Facing(GameObject from, GameObject to) =>
		Vector3.Dot(from.transform.forward, (to.transform.position - from.transform.position).normalized);

	[Fact]
	public void BunnyTurnsToTheCursorAndRunsAtIt()
	{
		var cursor = Obj("cursor", "Cursor", x: 2, z: 10);
		var bunny = Walker("bunny");
		bunny.AddComponent<EBunny_AIController>().idleTime = 0.5f;
		// With idleTime 0.5, nothing is sent during the first 0.4 s. By 1.0 s Walk has gone out,
		// and the bunny has turned to the cursor at (2, 0, 10) and covered more than 3 along z.
		Run(0.4f);
		Assert.DoesNotContain("SendMessage Walk has no receiver!", Host.log);
		Run(0.6f);
		Assert.Contains("SendMessage Walk has no receiver!", Host.log);
		Assert.True(Facing(bunny, cursor) > 0.999f);
		Assert.True(bunny.transform.position.z > 3);
		Assert.DoesNotContain("SendMessage IDLE has no receiver!", Host.log);
		Run(1);
		Assert.Contains("SendMessage IDLE has no receiver!", Host.log);
	}

	[Fact]
	public void RobotWandersUntilThePlayerIsNearThenRunsAtIt()
	{
		var player = Obj("player", "Player", z: 40);
		var robot = Walker("robot");
		var ai = robot.AddComponent<robicontrolar>();
		ai.idleTime = 0.2f;
		ai.attackSound = new AudioClip();
		Run(1);
		Assert.Empty(robot.GetComponent<AudioSource>().played);
		Assert.True(robot.transform.position.magnitude > 1);

		// This places the player at local offset (4, 0, 8), about 8.9 away and in front of the
		// robot, wherever its wandering left it.
		player.transform.position = robot.transform.TransformPoint(new Vector3(4, 0, 8));
		Run(1);
		Assert.NotEmpty(robot.GetComponent<AudioSource>().played);
		Assert.True(Facing(robot, player) > 0.99f);
		Assert.True((player.transform.position - robot.transform.position).magnitude < 4);
	}

	[Fact]
	public void EnemyGoesForTheFruitWithItsAttackSound()
	{
		var fruit = Obj("fruit", "fruit", x: 3, z: 8);
		var enemy = Walker("enemy");
		var ai = enemy.AddComponent<enemy_attack>();
		ai.idleTime = 0.2f;
		ai.attackSound = new AudioClip { name = "roar" };
		Run(1.5f);
		Assert.Equal("roar", enemy.GetComponent<AudioSource>().played[0].name);
		Assert.True(Facing(enemy, fruit) > 0.99f);
		Assert.True((fruit.transform.position - enemy.transform.position).magnitude < 4);
	}

	[Fact]
	public void BunnyStatusStartsHiddenAndDiesOnceAtZeroHealth()
	{
		var bunny = Walker("bunny");
		var status = bunny.AddComponent<Ebunny_Status_die>();
		Assert.False(bunny.active);
		// Health starts at 10, so 10 − 4 = 6. Then 6 − 7 would be −1 and is held at 0, and further
		// damage leaves it at 0. The object is destroyed on the next frame.
		status.ApplyDamage2(4);
		Assert.False(bunny.GetComponent<CharacterController>().enabled);
		Assert.True(bunny.GetComponent<AudioSource>().mute);
		Assert.Equal(6, status.health2);
		Assert.False(status.IsDead2());
		status.ApplyDamage2(7);
		Assert.True(status.IsDead2());
		Assert.Equal(0, status.health2);
		status.ApplyDamage2(5);
		Assert.Equal(0, status.health2);
		Host.Frame(0.02f);
		Assert.True(bunny == null);
	}

	[Fact]
	public void FriendJumpsAndPlaysItsAttackLooping()
	{
		var friend = Walker("friend");
		var jump = friend.AddComponent<jump_friend>();
		friend.animation.Play("EBunny_Hit");
		Host.Frame(0.02f);
		jump.Jump();
		jump.Jump();
		Assert.Equal(0.32f, friend.transform.position.x, 3);
		Assert.True(friend.animation.IsPlaying("EBunny_Attack"));
		Assert.False(friend.animation.IsPlaying("EBunny_Hit"));
		Assert.Equal(WrapMode.Loop, friend.animation.wrapMode);
		Assert.Contains("is jumping", Host.log);
	}
}
