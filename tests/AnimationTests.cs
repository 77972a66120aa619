public class AnimationTests : Scene
{
	[Fact]
	public void DebugOverlayLabelsThePlayingStateWithTheHorizontalSpeedInTheEditorOnly()
	{
		Application.isEditor = true;
		var bunny = Obj("bunny");
		var animation = bunny.AddComponent<Animation>();
		var controller = bunny.AddComponent<CharacterController>();
		bunny.AddComponent<AnimationDebug>().GetComponent<AnimationController>().animationTarget = animation;
		animation.Play("run");
		Host.Frame(0.02f);
		controller.Move(new Vector3(3, 7, 4) * 0.02f);
		Host.Frame(0.02f);
		Assert.Contains(Host.gui, line => line.StartsWith("Label (10, 70, 400, 60) Vel: (3.0, 7.0, 4.0)  Speed: 5.000\nAnimation: run"));

		Application.isEditor = false;
		var other = Obj("other");
		other.AddComponent<CharacterController>();
		other.AddComponent<AnimationDebug>().GetComponent<AnimationController>().animationTarget = animation;
		Host.Frame(0.02f);
		Assert.True(other.GetComponent<AnimationDebug>() == null);
		Assert.NotNull(bunny.GetComponent<AnimationDebug>());
	}
}
