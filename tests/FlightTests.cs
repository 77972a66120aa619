public class FlightTests : Scene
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

		Touch(50, 50);
		Host.Frame(0.02f);
		Assert.Equal(20.5f, fly.transform.position.y, 3);
		Assert.False(controller.enabled);
		Assert.True(ai.enabled);
		Assert.Contains("Texture (0, 0, 0, 0) btn1", Host.gui);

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
}
