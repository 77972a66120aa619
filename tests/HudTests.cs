/// <summary>
/// Steps the menu and level HUD scripts with a scripted click position and reads back GUI lines and
/// the level the host was asked to load. Click clears levelAsked first, so each button's request is
/// seen on its own.
/// </summary>
public class HudTests : Scene
{
	[Fact]
	public void MenuButtonsAskForTheirLevelOrQuit()
	{
		Screen.width = 1000;
		Screen.height = 720;
		Obj("menu").AddComponent<menuebtn>();
		object Click(float y)
		{
			Host.levelAsked = null;
			Host.click = new Vector2(360, 150 + y);
			Host.Frame(0.02f);
			return Host.levelAsked;
		}

		// The buttons sit 60 apart at x 360. Clicks at y 160, 220 and 280 ask for levels, and 340
		// quits without asking.
		Assert.Equal("menu_tracking", Click(10));
		Assert.Equal("menu_gameplay", Click(70));
		Assert.Equal("scene1_userdef", Click(130));
		Assert.False(Host.quit);
		Assert.Null(Click(190));
		Assert.True(Host.quit);
	}

	[Fact]
	public void LevelHudShowsClockScoreAndLivesUntilTheHeliPadEndsIt()
	{
		Obj("machinegun2012");
		var level = Obj("level").AddComponent<finishtime>();
		level.theExplosion = Prefab("boom");
		level.time = 75.25f;
		level.scores();
		level.charlife();
		// Time 75.25 plus the 0.25 s frame gives 75.5 s, shown as 01:15:50. After the heli
		// finishes, one more frame makes 75.75, shown as 01:15:75. One scores call gives 5, and
		// one charlife leaves 2.
		Host.Frame(0.25f);
		Assert.Contains("Box (20, 15, 150, 170) Time01:15:50", Host.gui);
		Assert.Contains("Box (90, 15, 150, 170) score: 5", Host.gui);
		Assert.Contains("Box (140, 15, 150, 170) life: 2", Host.gui);
		Assert.Null(Host.levelAsked);
		Host.click = new Vector2(310, 20);
		Host.Frame(0.25f);
		Assert.Equal("transformer2", Host.levelAsked);

		level.SendMessage("OnTriggerEnter", Obj("car").AddComponent<Collider>());
		Assert.False(level.finished);
		level.SendMessage("OnTriggerEnter", Obj("heli", "friend1").AddComponent<Collider>());
		Host.levelAsked = null;
		Host.Frame(0.25f);
		Assert.NotNull(GameObject.Find("boom(Clone)"));
		Assert.Contains("Box (200, 150, 150, 170) Your Time: 01:15:75", Host.gui);
		Assert.Contains("Box (0, 150, 150, 170) Your Score: 5", Host.gui);
		Run(9.7f);
		Assert.Null(Host.levelAsked);
		Run(0.3f);
		Assert.Equal(0, Host.levelAsked);
	}

	[Fact]
	public void LevelRulesForScoreLivesAndGameSpeed()
	{
		Obj("machinegun2012");
		var level = Obj("level").AddComponent<finishtime>();
		level.scores();
		level.scores();
		Assert.Equal(10, level.score);
		level.reset_score();
		Assert.Equal(0, level.score);

		Time.timeScale = 0.1f;
		level.doPauseToggle();
		Assert.Equal(1, Time.timeScale);
		level.doPauseToggle();
		Run(10.1f);
		Assert.Equal(0, Host.levelAsked);

		level.charlife();
		level.charlife();
		Host.Frame(0.02f);
		// levelAsked is never cleared after the earlier 0, so this only shows that no other level
		// was asked. The third charlife asks for transformer2.
		Assert.Equal(0, Host.levelAsked);
		level.charlife();
		Host.Frame(0.02f);
		Assert.Equal("transformer2", Host.levelAsked);
	}
}
