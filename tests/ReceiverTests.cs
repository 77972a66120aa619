/// <summary>
/// Fires collisions and game-state changes at the receiver scripts and checks the level reloads,
/// bullet rate and robot animation that follow.
/// </summary>
public class ReceiverTests : Scene
{
	/// <summary>Counts the bullets fired: Instantiate wakes each copy.</summary>
	class Shot : MonoBehaviour
	{
		/// <summary>
		/// This is static, so each test zeroes it after a settling run and before counting a second
		/// of shots.
		/// </summary>
		public static int fired;

		void Awake() => fired++;
	}

	[Fact]
	public void WrongWordPieceReloadsTheLevel()
	{
		Application.loadedLevel = 2;
		var word = Obj("word", "wort");
		var target = Obj("target");
		target.AddComponent<Renderer>();
		var check = target.AddComponent<collid_5>();
		check.theExplosion = Prefab("boom");
		check.thesounds = Prefab("sounds");
		Obj("gun").AddComponent<gun>();

		// An object named 3 is the wrong piece. With loadedLevel 2, the host is asked for level 2
		// again and the wort-tagged object is removed.
		target.SendMessage("OnCollisionEnter", new Collision(Obj("3")));
		Host.Frame(0.02f);
		Assert.Equal(2, Host.levelAsked);
		Assert.True(word == null);
		Assert.NotNull(GameObject.Find("boom(Clone)"));
	}

	[Fact]
	public void MachineGunFiresFasterAboveTwentyPoints()
	{
		var gun = Obj("machinegun2012").AddComponent<machinegun>();
		gun.bullet = Prefab("bullet");
		gun.bullet.AddComponent<Shot>();
		var level = Obj("level").AddComponent<finishtime>();
		level.score = 25;
		// Score 25 is above twenty, so one second gives 4 or 5 shots at fastDelay. After
		// reset_score it drops to 1 or 2 shots at normalDelay.
		Run(0.6f);
		Shot.fired = 0;
		Run(1);
		Assert.Equal(gun.fastDelay, gun.fireDelay);
		Assert.InRange(Shot.fired, 4, 5);

		level.reset_score();
		Run(0.6f);
		Shot.fired = 0;
		Run(1);
		Assert.Equal(gun.normalDelay, gun.fireDelay);
		Assert.InRange(Shot.fired, 1, 2);
	}

	[Fact]
	public void RobotPlaysRotInsideAttackRadiusUntilControl()
	{
		var robot = Obj("robot");
		robot.AddComponent<Animation>();
		robot.AddComponent<AudioSource>();
		var controller = robot.AddComponent<CharacterController>();
		robot.AddComponent<robi_state>();
		var ai = robot.AddComponent<robicontrolar>();
		ai.target = Obj("player", z: 1.5f).transform;
		ai.idleTime = 0.1f;
		ai.walkSpeed = 0;
		ai.attackSpeed = 0.5f;

		Run(2.5f);
		Assert.True(robot.animation.IsPlaying("rot"));
		Assert.False(controller.enabled);

		ai.control();
		Assert.False(robot.animation.IsPlaying("rot"));
		Assert.True(controller.enabled);
	}
}
