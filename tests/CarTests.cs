/*
 * Sends host commands through Said to the level that the LevelTest constructor loads, then checks
 * components of objects found by name. "frame n" runs n frames, "enter" and "exit" name a trigger
 * object and then what enters or leaves it, and "set" writes a field of a named component. Asserts
 * read either the log text that Said returns or the state left after the commands.
 */
using UnityEngine;
using Xunit;
using N = System.Numerics;

// The car: gears, driver camera and headlights, water, trigger zones and billboards.
public class CarTests : LevelTest
{
	[Fact]
	public void TheWayPointCanGoBackOnlyWhileNothingIsInside()
	{
		// The flag is read with no frame in between, so the enter and exit handling alone has to
		// change it.
		Said("enter AIWayPoint PlayerCar");
		Assert.False(Get<AIWayPointCollision>("AIWayPoint").isCanGoBack);
		Said("exit AIWayPoint PlayerCar");
		Assert.True(Get<AIWayPointCollision>("AIWayPoint").isCanGoBack);
	}

	[Fact]
	public void GearButtonsSwapAndSetTheGear()
	{
		// Each touchup hides the touched gear button and shows the other: drive gives way to
		// reverse with targetGear 0, and reverse goes back to drive with 2.
		Said("frame 1");
		Assert.True(Find("GearDrive").activeSelf);
		Assert.False(Find("GearReverse").activeSelf);
		Assert.Equal(2, Get<ScreentInput>("Main").targetGear);
		Said("touchup GearDrive");
		Assert.False(Find("GearDrive").activeSelf);
		Assert.True(Find("GearReverse").activeSelf);
		Assert.Equal(0, Get<ScreentInput>("Main").targetGear);
		Said("touchup GearReverse");
		Assert.True(Find("GearDrive").activeSelf);
		Assert.Equal(2, Get<ScreentInput>("Main").targetGear);
	}

	[Fact]
	public void HeadlightsGetTheProjectorAndAWhiteSelfLitMaterial()
	{
		Said("frame 1");
		Transform projector = Find("Cardisplay").transform.GetChild(0);
		Assert.Equal("lightprojector(Clone)", projector.gameObject.name);
		// Both values are rounded to four decimals before they are compared.
		Assert.Equal(1.12642f, projector.localPosition.x, 4);
		foreach (string side in new[] { "car_frontlight_l", "car_frontlight_r" })
		{
			Material material = Get<Renderer>(side).sharedMaterial;
			Assert.Equal("Self-Illumin/Diffuse", material.shader.name);
			Assert.Equal(new Color(1, 1, 1), material.color);
		}
	}

	[Fact]
	public void TheCarInZoneLogsItsFiveFlags()
	{
		// Flags print as in, then o1 to o4; exiting with c clears only in, so o2 set by carout2
		// stays set.
		Assert.Contains("in:True o1:False o2:False o3:False o4:False", Said("enter CarIn c"));
		Assert.Contains("in:True o1:False o2:True o3:False o4:False", Said("enter CarIn carout2"));
		Assert.Contains("in:False o1:False o2:True o3:False o4:False", Said("exit CarIn c"));
	}
}

public class WaterTests : LevelTest
{
	[Fact]
	public void EachKeyShowsTheNextWaterOnly()
	{
		// One key gives Water1; two more keys pass Water2 and wrap round to Water0.
		Said("frame 1", "key", "frame 1");
		Assert.Equal(new[] { false, true, false }, new[] { Find("Water0").activeSelf, Find("Water1").activeSelf, Find("Water2").activeSelf });
		Said("key", "frame 1", "key", "frame 1");
		Assert.Equal(new[] { true, false, false }, new[] { Find("Water0").activeSelf, Find("Water1").activeSelf, Find("Water2").activeSelf });
	}

	[Fact]
	public void TheWaterOffsetPingPongsWithTime()
	{
		Said("set Water0 WaterMovement speed 1000", "set Water0 WaterMovement waveScale 4");
		for (int i = 0; i < 8; i++)
		{
			Said("frame 1");
			// This is PingPong(time * 1000, 100) * 0.15 written out: a Time.time of 0.13 gives
			// swept 130, which folds to 70, so the offset is 10.5.
			float swept = Time.time * 1000 % 200;
			Material material = Get<Renderer>("Water0").sharedMaterial;
			Assert.Equal((swept > 100 ? 200 - swept : swept) * 0.15f, material.mainTextureOffset.x, 1);
			Assert.Equal(0.5f, material.color.a);
			Assert.Equal(4, material.mainTextureScale.y);
		}
	}
}

public class DriverCameraTests : LevelTest
{
	/// <summary>
	/// These angles run from 0 to 360, so -50 reads as 310 and -45 as 315.
	/// </summary>
	static Vector3 Angles => Find("DriverCamera").transform.localEulerAngles;

	[Fact]
	public void ADragTurnsTheCameraAndEasesOff()
	{
		Said("set DriverCamera MyDriverCamera dx 10", "set DriverCamera MyDriverCamera dy 5", "frame 1");
		Assert.Equal(10, Angles.y, 3);
		Assert.Equal(5, Angles.x, 3);
		Assert.Equal(9, Get<MyDriverCamera>("DriverCamera").dx, 3);
	}

	[Theory]
	[InlineData("dx", 60, 50)]
	[InlineData("dx", -60, 310)]
	[InlineData("dy", 60, 45)]
	[InlineData("dy", -60, 315)]
	public void YawAndPitchStayWithinTheirBounds(string drag, float speed, float bound)
	{
		// A drag of 60 passes each bound, so yaw stops at 50 either way and pitch at 45.
		Said($"set DriverCamera MyDriverCamera {drag} {speed}", "frame 2");
		Assert.Equal(bound, drag == "dx" ? Angles.y : Angles.x, 3);
	}

	/// <summary>
	/// Only view 1 with gyro on and no touches takes the gyro's 20 degree yaw.
	/// </summary>
	[Theory]
	[InlineData(1, true, 0, 20)]
	[InlineData(1, true, 1, 0)]
	[InlineData(0, true, 0, 0)]
	[InlineData(1, false, 0, 0)]
	public void TheGyroscopeTurnsTheInnerViewWhenOnAndUntouched(int view, bool gyro, int touches, float yaw)
	{
		GameConfig.nGyro = gyro;
		Said($"set PlayerCar ChangeView cameraPos {view}", $"touches {touches}", "frame 1", "gyro 0 20 0", "frame 1");
		Assert.Equal(yaw, Angles.y, 3);
	}

	[Fact]
	public void GravityBelowTurnsTheOtherWay()
	{
		GameConfig.nGyro = true;
		Said("set PlayerCar ChangeView cameraPos 1", "frame 1");
		// With the third argument pointing down, a 20 degree yaw attitude turns the camera to 340,
		// which is -20.
		Host.SetGyro(true, Quaternion.Euler(0, 20, 0), new Vector3(0, -1, 0));
		Said("frame 1");
		Assert.Equal(340, Angles.y, 3);
	}
}

public class BillboardTests : LevelTest
{
	static N.Vector3 ToCamera(Transform t) => Camera.main.transform.position - t.position;

	[Fact]
	public void TheBillboardFacesTheCameraUpright()
	{
		Said("frame 1");
		Transform t = Find("Billboard").transform;
		// Zeroing y leaves the horizontal direction that an upright billboard's forward must
		// match.
		N.Vector3 expected = ToCamera(t) * new N.Vector3(1, 0, 1);
		Assert.True(N.Vector3.Distance(N.Vector3.Normalize(expected), t.rotation * new Vector3(0, 0, 1)) < 1e-4f);
		Assert.True(N.Vector3.Distance(N.Vector3.UnitY, t.up) < 1e-4f);
	}

	[Fact]
	public void TheTiltedBillboardFacesTheCameraAboutItsOwnUp()
	{
		Transform t = Find("TiltedBillboard").transform;
		N.Vector3 up = t.up;
		Said("frame 1");
		// Removing the part along the billboard's own up, read before the frame, gives the facing
		// direction within its tilted plane.
		N.Vector3 expected = ToCamera(t) - up * N.Vector3.Dot(ToCamera(t), up);
		Assert.True(N.Vector3.Distance(N.Vector3.Normalize(expected), t.rotation * new Vector3(0, 0, 1)) < 1e-4f);
		Assert.True(N.Vector3.Distance(up, t.up) < 1e-4f);
	}
}
