/*
 * Checks the garden's collision and timer scripts by sending trigger and collision messages
 * directly and then stepping time, reading health from the gui component and from each status
 * script. Several tests bracket a delay by asserting once just before it ends and again just
 * after, so the timing is pinned between two Run calls. A stone or rock collider sent first shows
 * that an object without the expected tag or name is ignored.
 */
using System.Linq;

public class GardenTests : Scene
{
	[Fact]
	public void BadFruitIsEatenShrinksTheCaterpillarAndHurtsThePlayer()
	{
		var hud = Obj("hud", "gui").AddComponent<gui>();
		var raupe = Obj("raupe");
		raupe.AddComponent<Animation>();
		raupe.AddComponent<raupe_status2>();
		var fruit = Obj("fruit", "fruit", 5);
		var sound = fruit.AddComponent<AudioSource>();
		var bad = fruit.AddComponent<fruitcolliderbad>();
		bad.fruit = fruit;
		bad.damage = 3;
		bad.deathSound2 = new AudioClip { name = "crunch" };
		bad.pickup1 = Prefab("pickup");

		fruit.SendMessage("OnTriggerEnter", Obj("stone").AddComponent<Collider>());
		Run(1.1f);
		Assert.Equal(10, hud.health);

		fruit.SendMessage("OnTriggerEnter", raupe.AddComponent<Collider>());
		Assert.True(raupe.animation.IsPlaying("eat"));
		// The shrink, the damage of 3 (10 → 7), the sound and the pickup all land between 0.9 and
		// 1.1 s after raupe enters. The pickup copy appears at the fruit's x of 5.
		Run(0.9f);
		Assert.Equal(1, raupe.transform.localScale.x);
		Run(0.2f);
		Assert.Equal(0.5f, raupe.transform.localScale.x);
		Assert.Equal(7, hud.health);
		Assert.Equal("crunch", sound.played[0].name);
		Assert.Equal(5, GameObject.Find("pickup(Clone)").transform.position.x);
		Assert.True(fruit == null);
	}

	[Fact]
	public void BeetleReachingTheFruitHurtsThePlayer()
	{
		var hud = Obj("hud", "gui").AddComponent<gui>();
		var beetle = Obj("beetle", "enemy");
		beetle.AddComponent<CharacterController>();
		beetle.AddComponent<beetle_state>();
		var fruit = Obj("fruit").AddComponent<beetlecollider>();
		fruit.damage = 2;

		fruit.SendMessage("OnTriggerEnter", Obj("stone").AddComponent<Collider>());
		// A CharacterController is a Collider, so this finds the beetle's controller and the
		// trigger sees the enemy tag. Health goes 10 − 2 = 8.
		fruit.SendMessage("OnTriggerEnter", beetle.GetComponent<Collider>());
		Assert.Equal(8, hud.health);
	}

	[Fact]
	public void PoisonedFruitHurtsTheCaterpillarUntilItIsRemoved()
	{
		var raupe = Obj("raupe");
		var body = raupe.AddComponent<Collider>();
		var status = raupe.AddComponent<raupe_status1>();
		raupe.AddComponent<destroyraupe>();
		var pickup = Prefab("pickup");
		// Each fruit hits raupe's body as soon as it is built, so its damage of 6 applies before
		// Fruit returns. Health goes 10 → 4, then 4 → 0 rather than −2.
		GameObject Fruit()
		{
			var fruit = Obj("fruit");
			fruit.AddComponent<AudioSource>();
			var poisoned = fruit.AddComponent<fruit_collider1>();
			poisoned.fruit = fruit;
			poisoned.damage = 6;
			poisoned.pickup1 = pickup;
			fruit.SendMessage("OnTriggerEnter", body);
			return fruit;
		}

		var first = Fruit();
		Assert.Equal(4, status.health);
		Run(1);
		Assert.True(first == null);
		Assert.NotNull(GameObject.Find("pickup(Clone)"));
		Assert.True(raupe);

		Fruit();
		Assert.Equal(0, status.health);
		Run(0.4f);
		Assert.True(raupe);
		Run(0.2f);
		Assert.True(raupe == null);
	}

	static beetle_state Beetle(float x = 0)
	{
		var beetle = Obj("beetle", "enemy", x);
		beetle.AddComponent<Animation>().Play("walk");
		beetle.AddComponent<CharacterController>();
		return beetle.AddComponent<beetle_state>();
	}

	[Fact]
	public void HurtBeetleStopsAndComesBackAtTheActiveCheckpoint()
	{
		var point = Obj("checkpoint", x: 4).AddComponent<CheckPoint>();
		// The checkpoint names itself as first, so after one frame it is the active point the
		// beetle returns to.
		point.firstPt = point;
		var beetle = Beetle(9);
		Host.Frame(0.02f);
		beetle.SendMessage("ApplyDamage", 4f);
		Assert.False(beetle.animation.IsPlaying("walk"));
		Assert.False(beetle.controller.enabled);
		Assert.Equal(6, beetle.health);

		beetle.ApplyDamage(7);
		Assert.Equal(0, beetle.health);
		// The beetle stays at x 9 for 0.4 s after health reaches 0. By 0.6 s it is at the
		// checkpoint's (4, 0, 0) raised 0.5 in y, with its controller on again.
		Run(0.4f);
		Assert.Equal(9, beetle.transform.position.x);
		Run(0.2f);
		Assert.Equal(new Vector3(4, 0.5f, 0), beetle.transform.position);
		Assert.True(beetle.controller.enabled);
	}

	[Fact]
	public void EnteringACheckpointMakesItTheActiveOne()
	{
		var first = Obj("first").AddComponent<CheckPoint>();
		var second = Obj("second").AddComponent<CheckPoint>();
		first.firstPt = second.firstPt = first;
		Host.Frame(0.02f);
		Assert.Same(first, CheckPoint.isActivePt);
		second.SendMessage("OnTriggerEnter", Obj("beetle").AddComponent<Collider>());
		Assert.Same(second, CheckPoint.isActivePt);
	}

	[Fact]
	public void EachCheckpointCountedShowsTheNextPicture()
	{
		var counter = Obj("counter").AddComponent<count>();
		counter.image = new[] { new Texture2D { name = "one" }, new Texture2D { name = "two" } };
		// Before any count, nothing is drawn or logged. Each count then moves the single drawn
		// texture one image along the array.
		Host.Frame(0.02f);
		Assert.Empty(Host.gui);
		Assert.Empty(Host.log);
		counter.count_checkpoints();
		Host.Frame(0.02f);
		Assert.Equal("Texture (1014, 758, 10, 10) one", Host.gui.Single());
		counter.SendMessage("count_checkpoints");
		Host.Frame(0.02f);
		Assert.Equal("Texture (1014, 758, 10, 10) two", Host.gui.Single());
	}

	[Fact]
	public void BulletHitsDestroyABulletAndHurtTheEnemy()
	{
		var wall = Obj("wall").AddComponent<ao>();
		var spare = Obj("spare", "Bullet");
		var bullet = Obj("bullet", "Bullet");
		// A hit by the untagged rock removes nothing. A hit by bullet removes that object only,
		// while spare, which has the same Bullet tag, stays.
		wall.SendMessage("OnCollisionEnter", new Collision(Obj("rock")));
		Host.Frame(0.02f);
		Assert.True(bullet);
		wall.SendMessage("OnCollisionEnter", new Collision(bullet));
		Host.Frame(0.02f);
		Assert.True(bullet == null);
		Assert.True(spare);

		var beetle = Beetle();
		var target = Obj("target", x: 2).AddComponent<destroy>();
		target.enemy = beetle.gameObject;
		target.damage = 3;
		target.theExplosion = Prefab("boom");
		bullet = Obj("bullet", "Bullet");
		target.SendMessage("OnCollisionEnter", new Collision(Obj("rock")));
		Assert.Equal(10, beetle.health);
		// The bullet hit takes damage 3 from the beetle named as enemy (10 → 7) and removes the
		// bullet. The explosion copy appears at the target's x of 2.
		target.SendMessage("OnCollisionEnter", new Collision(bullet));
		Host.Frame(0.02f);
		Assert.True(bullet == null);
		Assert.True(spare);
		Assert.Equal(7, beetle.health);
		Assert.Equal(2, GameObject.Find("boom(Clone)").transform.position.x);
	}

	[Fact]
	public void TimedRemovalsTakeTheirObjectAfterTheDelay()
	{
		var thing = Obj("thing", x: 3);
		var paff = thing.AddComponent<destroy_paff>();
		paff.paff = Prefab("paff");
		paff.delay = 1;
		var fruit = Obj("fruit");
		var timer = Obj("timer").AddComponent<destroyobject>();
		timer.fruit = fruit;
		timer.delay = 2;
		// At 0.9 s neither delay has run out. By 1.1 s the one-second removal has happened, with
		// its paff copy at x 3, and the fruit goes only after its 2 s delay.
		Run(0.9f);
		Assert.True(thing);
		Assert.Null(GameObject.Find("paff(Clone)"));
		Run(0.2f);
		Assert.True(thing == null);
		Assert.Equal(3, GameObject.Find("paff(Clone)").transform.position.x);
		Assert.True(fruit);
		Run(1);
		Assert.True(fruit == null);
	}

	[Fact]
	public void PlayerInRangeSetsOffTheBlast()
	{
		var player = Obj("player", "Player", x: 10);
		var mine = Obj("mine");
		mine.AddComponent<Animation>().Play("still");
		var sound = mine.AddComponent<AudioSource>();
		var range = mine.AddComponent<playinrange>();
		range.theExplosion = Prefab("boom");
		range.attackSound = new AudioClip { name = "bang" };
		// With the player 10 away, the still animation is stopped and nothing fires. At 2 away,
		// the next frame plays still and spawns boom, and bang is heard one frame later, exactly
		// once.
		Host.Frame(0.02f);
		Assert.False(mine.animation.IsPlaying("still"));
		Assert.Null(GameObject.Find("boom(Clone)"));
		Assert.Empty(sound.played);

		player.transform.position = new Vector3(2, 0, 0);
		Host.Frame(0.02f);
		Assert.True(mine.animation.IsPlaying("still"));
		Assert.NotNull(GameObject.Find("boom(Clone)"));
		Host.Frame(0.02f);
		Assert.Equal("bang", sound.played.Single().name);
	}
}
