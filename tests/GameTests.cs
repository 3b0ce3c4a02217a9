/*
 * Clicks, sets, calls and runs frames through Said, then checks settings, Host flags, Time or
 * objects found by name. A restart shows as a GameObject held from before the click testing false
 * afterwards, because the level has been loaded again; a quit shows as Host.quitAsked and the
 * process named in the log. The LevelTest constructor puts changed statics such as the game mode
 * back for each test.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The game: dialogs, game flow, route markers, sounds, items, localization and screen adaptation.
public class DialogTests : LevelTest
{
	[Fact]
	public void GameOverRestartLoadsTheLevelAgain()
	{
		GameObject layer = Find("GameOverLayer");
		Said("click GameOverRestart");
		// The old layer tests false, while the reloaded level has a new, active one.
		Assert.False(layer);
		Assert.True(Find("GameOverLayer").activeSelf);
	}

	[Fact]
	public void GameOverQuitHidesTheLayerAndQuitsThroughTheGameFlow()
	{
		Assert.Contains("ProcessGame.OnQuit", Said("click GameOverQuit"));
		Assert.False(Find("GameOverLayer").activeSelf);
		Assert.True(Host.quitAsked);
	}

	[Theory]
	[InlineData(GameMode.Teach, "ProcessTeach.OnQuit")]
	[InlineData(GameMode.Practice, "ProcessGame.OnQuit")]
	public void GameOverQuitTakesTheTeachFlowOnlyInTeachMode(GameMode mode, string process)
	{
		GameConfig.nGameMode = mode;
		Assert.Contains(process, Said("click GameOverQuit"));
	}

	[Fact]
	public void AnUnmatchedGameOverButtonStillHidesTheLayer()
	{
		GameObject layer = Find("GameOverLayer");
		// The layer itself matches neither button, so it is only hidden and no quit is asked.
		GameOverButtons.instance.OnButton(layer);
		Assert.False(layer.activeSelf);
		Assert.False(Host.quitAsked);
	}

	[Fact]
	public void LevelUpRestartReloadsAndQuitQuitsThroughTheModesProcess()
	{
		GameObject button = Find("LevelUpRestart");
		Said("click LevelUpRestart");
		Assert.False(button);
		GameConfig.nGameMode = GameMode.Practice;
		// Unlike the game-over quit, Practice mode here goes through ProcessPratice.
		Assert.Contains("ProcessPratice.OnQuit", Said("click LevelUpQuit"));
		Assert.True(Host.quitAsked);
	}

	[Fact]
	public void PauseStopsGameTimeContinueResumesItQuitQuits()
	{
		Said("click Pause");
		// Time.time stands still over three paused frames and moves again after Continue.
		float paused = Time.time;
		Said("frame 3");
		Assert.Equal(paused, Time.time);
		Said("click Continue", "frame 3");
		Assert.True(Time.time > paused);
		Said("click PauseQuit");
		Assert.True(Host.quitAsked);
	}

	[Fact]
	public void PauseRestartLeavesTimeRunningInTheNewLevel()
	{
		GameObject button = Find("PauseRestart");
		Said("click Pause", "click PauseRestart");
		Assert.False(button);
		// A restart clicked while paused still leaves the new level at timeScale 1.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void OptionsSwitchTheSoundAndGyroSettings()
	{
		// Sound starts on and gyro off from the constructor, so each click flips one of them.
		Said("click Sound", "click Gyro");
		Assert.False(GameSave.instance.sound);
		Assert.True(GameConfig.nGyro);
		Said("click Sound");
		Assert.True(GameSave.instance.sound);
	}

	[Fact]
	public void TheProcessFollowsTheGameMode()
	{
		// Each set of the mode makes ProcessManager.instance the matching process type.
		Said("set GameConfig nGameMode Teach");
		Assert.IsType<ProcessTeach>(ProcessManager.instance);
		Said("set GameConfig nGameMode Practice");
		Assert.IsType<ProcessPratice>(ProcessManager.instance);
		Said("set GameConfig nGameMode Game");
		Assert.IsType<ProcessGame>(ProcessManager.instance);
	}
}

public class RouteTests : LevelTest
{
	static Renderer Marker(int index) => Get<Renderer>("PathPoint" + index);

	static Material Green => Get<PathManager>("PathManager").m_MatGreen;

	[Fact]
	public void TheCarThroughTheGreenMarkerHidesItAndTurnsTheNextGreen()
	{
		// Marker 0 starts green and marker 1 red; passing the green one also plays TeachOut.
		Assert.Same(Green, Marker(0).sharedMaterial);
		Assert.Same(Get<PathManager>("PathManager").m_MatRed, Marker(1).sharedMaterial);
		Assert.Contains("PlaySound TeachOut", Said("enter PathPoint0 PlayerCar"));
		Assert.False(Marker(0).enabled);
		Assert.Same(Green, Marker(1).sharedMaterial);
		Assert.False(PathTools.IsPathOver);
	}

	[Fact]
	public void RedAndHiddenMarkersAndOtherLayersChangeNothing()
	{
		// PathPoint1 is red and c is not counted; the repeated PathPoint0 entry meets a hidden
		// marker, so marker 2 stays not green.
		Said("enter PathPoint1 PlayerCar", "enter PathPoint0 c");
		Assert.True(Marker(0).enabled);
		Assert.NotSame(Green, Marker(1).sharedMaterial);
		Said("enter PathPoint0 PlayerCar", "enter PathPoint0 PlayerCar");
		Assert.NotSame(Green, Marker(2).sharedMaterial);
	}

	[Fact]
	public void TheCaroutLayerCountsAndTheLastMarkerEndsTheRoute()
	{
		// carout1 counts like the player car: three passes end the route, hide the last marker and
		// log no error.
		string said = Said("enter PathPoint0 carout1", "enter PathPoint1 carout1", "enter PathPoint2 carout1");
		Assert.True(PathTools.IsPathOver);
		Assert.False(Marker(2).enabled);
		Assert.DoesNotContain("Error", said);
	}

	[Fact]
	public void TheGreenMaterialBlinksBetweenAlphaOneAndZero()
	{
		float lowest = 1, last = 1;
		// Alpha stays within 0 to 1, reaches exactly 0 and is above 0.05 at the end, so it rises
		// again after its low point.
		for (int i = 0; i < 30; i++)
		{
			Said("frame 1");
			last = Green.GetColor("_TintColor").a;
			Assert.InRange(last, 0, 1);
			lowest = System.Math.Min(lowest, last);
		}
		Assert.Equal(0, lowest);
		Assert.True(last > 0.05f);
	}
}

public class SoundTests : LevelTest
{
	[Fact]
	public void PlaySoundPlaysTheClip()
	{
		Assert.Contains("PlaySound TeachOut", Said("call SoundControl PlaySound TeachOut"));
	}

	[Fact]
	public void NothingIsPlayedWithSoundOff()
	{
		// With sound off, the call prints nothing about playing.
		Assert.DoesNotContain("PlaySound", Said("set GameSave sound false", "call SoundControl PlaySound Button"));
	}

	[Fact]
	public void LengthAndAClipWithNoFileGiveAnErrorAndNoSound()
	{
		// Length gives the logged error with its name after null.
		string said = Said("call SoundControl PlaySound Length");
		Assert.Contains("Error: audio = nullLength", said);
		string folder = Path.Combine(System.AppContext.BaseDirectory, "Resources/Audio/Sound/");
		// Relive loads Audio/Sound/AddTime; the rename makes that load fail, and finally restores
		// the file even if Said throws.
		File.Move(folder + "AddTime.wav", folder + "Away.wav");
		try
		{
			said += Said("call SoundControl PlaySound Relive");
		}
		finally
		{
			File.Move(folder + "Away.wav", folder + "AddTime.wav");
		}
		Assert.Contains("Audio/Sound/AddTime", said);
		Assert.DoesNotContain("PlaySound", said);
	}
}

public class SceneTests : LevelTest
{
	[Fact]
	public void ResetAllItemRestoresPoseAndActiveFlag()
	{
		Said("frame 1", "set Item1 Transform localPosition 9,9,9", "call Item2 GameObject SetActive false");
		Said("call ItemControl ItemControl ResetAllItem");
		// Item1 is moved after the first frame and comes back to world x 2; Item2 is active again.
		Assert.Equal(2, Find("Item1").transform.position.x);
		Assert.True(Find("Item2").activeSelf);
	}

	[Fact]
	public void SpritesShowTheirChineseImages()
	{
		Said("frame 1");
		// One frame gives each sprite its _CN name, including the pressed sprite.
		Assert.Equal("Title_CN", Get<UISprite>("Sprite").spriteName);
		Assert.Equal("Start_CN", Get<UISprite>("ImageButtonSprite").spriteName);
		Assert.Equal("Start_Pressed_CN", Get<UIImageButton>("ImageButton").pressedSprite);
	}

	[Fact]
	public void EachListedCasingOfEnglishAndChineseBecomesChinese()
	{
		UISprite sprite = Get<UISprite>("Sprite");
		// updateSprite is called directly for each suffix, in upper, mixed and lower case.
		foreach (string suffix in new[] { "_EN", "_En", "_en", "_CN", "_Cn", "_cn" })
		{
			sprite.spriteName = "Title" + suffix;
			Get<LocalizationImages>("Sprite").updateSprite(sprite);
			Assert.Equal("Title_CN", sprite.spriteName);
		}
	}

	[Fact]
	public void ADisabledImageButtonShowsItsDisabledSprite()
	{
		Said("set ImageButton UIImageButton isEnabled false", "frame 1");
		Assert.Equal("Start_Disabled_CN", Get<UISprite>("ImageButtonSprite").spriteName);
	}

	[Fact]
	public void DestroyRemovesTheObjectFromTheLevel()
	{
		GameObject mine = Find("MyGameObject"), other = Find("MyObject");
		Said("call MyGameObject MyGameObject Destroy", "call MyObject MyObject Destroy");
		Assert.False(mine);
		Assert.False(other);
		// Destroy also takes the object out of Host.Objects, so Find could no longer return it.
		Assert.DoesNotContain(mine, Host.Objects);
	}

	[Fact]
	public void TheUICameraIsFourByThree()
	{
		Said("frame 1");
		Assert.Equal(4f / 3f, Get<Camera>("UICamera").aspect);
		Assert.Equal(768, Get<UIRoot>("UIRoot").manualHeight);
	}

	[Fact]
	public void UINodesStretchWithTheScreenAspect()
	{
		Said("screen 2400 1080", "frame 1");
		// 2400 by 1080 has an aspect of 2.222 against 1.778 at the starting 1920 by 1080, which
		// gives the 1.25 scale; the texture node takes the screen width.
		Assert.Equal(1.25f, Find("UINode").transform.localScale.x, 3);
		Assert.Equal(2400, Find("UITextureNode").transform.localScale.x, 1);
	}

	[Fact]
	public void WithoutScaleXANarrowerScreenKeepsTheScale()
	{
		Said("set UINode UINodeAdaptation SCALE_X false", "set UITextureNode UINodeAdaptation SCALE_X false");
		Said("screen 1440 1080", "frame 1");
		// With SCALE_X off, the narrower 1440 screen leaves the node at 1 and the texture node at
		// the starting width of 1920.
		Assert.Equal(1, Find("UINode").transform.localScale.x);
		Assert.Equal(1920, Find("UITextureNode").transform.localScale.x);
	}
}
