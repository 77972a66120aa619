/// <summary>
/// Checks the camera, follow and animation helpers by stepping frames and comparing transforms,
/// animation states and the debug label against values worked out by hand.
/// </summary>
public class MotionTests : Scene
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
		// Moving (3, 7, 4) × 0.02 within a 0.02 s frame is a velocity of (3, 7, 4). The speed
		// shown, 5, is the horizontal part, √(3² + 4²).
		controller.Move(new Vector3(3, 7, 4) * 0.02f);
		Host.Frame(0.02f);
		Assert.Contains(Host.gui, line => line.StartsWith("Label (10, 70, 400, 60) Vel: (3.0, 7.0, 4.0)  Speed: 5.000\nAnimation: run"));

		// With the editor flag off, the overlay added now is removed on the next frame, while the
		// one added in editor mode stays.
		Application.isEditor = false;
		var other = Obj("other");
		other.AddComponent<CharacterController>();
		other.AddComponent<AnimationDebug>().GetComponent<AnimationController>().animationTarget = animation;
		Host.Frame(0.02f);
		Assert.True(other.GetComponent<AnimationDebug>() == null);
		Assert.NotNull(bunny.GetComponent<AnimationDebug>());
	}

	[Fact]
	public void AnimationSpeedSetsTheDefaultClipsSpeed()
	{
		var animation = Obj("bunny").AddComponent<Animation>();
		animation.clip = new AnimationClip { name = "walk" };
		var speed = animation.gameObject.AddComponent<AnimationSpeed>();
		speed.animationTarget = animation;
		speed.speed = 2;
		Host.Frame(0.02f);
		Assert.Equal(2, animation["walk"].speed);
		Assert.Equal(1, animation["run"].speed);
	}

	[Fact]
	public void FrogIdlesLoopingAtTwoHundredTimesTheFrameTime()
	{
		// This frame sets the frame time to 0.02 before the frog exists, so its idle speed is 200
		// × 0.02 = 4.
		Host.Frame(0.02f);
		var frog = Obj("frog");
		var animation = frog.AddComponent<Animation>();
		frog.AddComponent<playfrogani>();
		Assert.True(animation.IsPlaying("frog_Idle"));
		Assert.Equal(4, animation["frog_Idle"].speed, 3);
		Assert.Equal(WrapMode.Loop, animation.wrapMode);
	}

	[Fact]
	public void FollowersTrackTheirTarget()
	{
		var target = Obj("target", x: 1, y: 2, z: 3);
		target.transform.forward = new Vector3(1, 0, 0);
		var follower = Obj("follower").AddComponent<FollowTransform>();
		follower.targetTransform = target.transform;
		var facing = Obj("facing").AddComponent<FollowTransform>();
		facing.targetTransform = target.transform;
		facing.faceForward = true;
		var smooth = Obj("camera", z: -10).AddComponent<SmoothFollow2D>();
		smooth.target = target.transform;
		// After 0.3 s the smoothed camera is only part way to the target's (1, 2). After a further
		// 3 s it sits on the target to two places and keeps its own z of −10.
		Run(0.3f);
		Assert.Equal(target.transform.position, follower.transform.position);
		Assert.Equal(Vector3.forward, follower.transform.forward);
		Assert.Equal(1, facing.transform.forward.x, 3);
		Assert.InRange(smooth.transform.position.x, 0.5f, 0.9f);
		Assert.InRange(smooth.transform.position.y, 1, 1.8f);
		Run(3);
		Assert.Equal(1, smooth.transform.position.x, 2);
		Assert.Equal(2, smooth.transform.position.y, 2);
		Assert.Equal(-10, smooth.transform.position.z);
	}

	[Fact]
	public void ObliqueNearPlaneRunsThroughThePlane()
	{
		var eye = Obj("camera", "MainCamera", y: 5, z: -10);
		var camera = eye.AddComponent<Camera>();
		eye.AddComponent<ObliqueNear>().plane = Obj("water", y: 1).transform;
		Host.Frame(0.02f);
		// The point (2, 1, 5) lies on the water plane at y 1. A clip-space depth ratio of −1 puts
		// it exactly on the near plane.
		var onPlane = camera.worldToCameraMatrix.MultiplyPoint(new Vector3(2, 1, 5));
		var clip = camera.projectionMatrix * new Vector4(onPlane.x, onPlane.y, onPlane.z, 1);
		Assert.Equal(-1, clip.z / clip.w, 3);
	}

	[Fact]
	public void TiltRollsTheBallAndTurnsItByTheDistanceRolled()
	{
		var ball = Obj("ball");
		ball.AddComponent<Collider>();
		ball.AddComponent<RollABall>().speed = 10;
		Input.acceleration = new Vector3(0.2f, -0.1f, 0);
		Run(1);
		var rolled = ball.transform.position;
		Assert.True(rolled.x > 0.3f);
		Assert.Equal(2 * rolled.x, rolled.z, 3);
		// The rotation angle comes from the quaternion as 2·acos(w). A ball rolling a distance d
		// turns d / π × 360 degrees, as for a circumference of π. The axis ratio x/z of −2 is
		// perpendicular to the roll direction (1, 0, 2).
		var turned = 2 * System.MathF.Acos(ball.transform.rotation.w) * Mathf.Rad2Deg;
		Assert.Equal(rolled.magnitude / System.MathF.PI * 360, turned, 0);
		Assert.Equal(-2, ball.transform.rotation.x / ball.transform.rotation.z, 1);
	}
}
