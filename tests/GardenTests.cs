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
}
