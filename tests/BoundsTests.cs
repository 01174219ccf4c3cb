using UnityEngine;
using Xunit;

public class BoundsTests : GameTest
{
	[Fact]
	public void AddedCameraBoundsKeepTheCameraInsideFromTheNextFrameUntilRemoved()
	{
		StartLevel();
		Transform camera = GameObject.Find("MainCamera").transform;
		BoundsManager manager = Find<BoundsManager>();
		CameraBounds bounds = Bounds(new Vector3(100, 50, 0), new Vector3(40, 30, 10));
		CameraBounds neverAdded = Bounds(Vector3.zero, new Vector3(1000, 1000, 10));

		camera.position = new Vector3(0, 0, -10);
		manager.AddCameraBounds(bounds);
		Assert.Equal(new Vector3(0, 0, -10), camera.position);
		Engine.Frame();
		// The box spans x 80 to 120 and y 35 to 65, and the camera stops 10 inside it at (90, 45),
		// with z left unchanged.
		Assert.Equal(new Vector3(90, 45, -10), camera.position);

		manager.RemoveCameraBounds(neverAdded);
		camera.position = new Vector3(200, 200, -10);
		Engine.Frame();
		// Removing bounds that were never added changes nothing: (200, 200) becomes 10 inside the
		// far corner, (120 - 10, 65 - 10).
		Assert.Equal(new Vector3(110, 55, -10), camera.position);

		manager.RemoveCameraBounds(bounds);
		camera.position = new Vector3(0, 0, -10);
		Engine.Frame();
		Assert.Equal(new Vector3(0, 0, -10), camera.position);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void ClampKeepsXAndYBufferInsideEveryActiveBoundsAndZAsItIs()
	{
		BoundsManager manager = Object("BoundsManager", typeof(BoundsManager)).GetComponent<BoundsManager>();
		Assert.Equal(new Vector3(500, -500, 7), BoundsManager.Clamp(new Vector3(500, -500, 7), 10));

		manager.AddCameraBounds(Bounds(Vector3.zero, new Vector3(100, 60, 10)));
		manager.AddCameraBounds(Bounds(new Vector3(100, 0, 0), new Vector3(20, 20, 10)));
		// Together the two boxes span x -50 to 110 and y -30 to 30, so 10 inside that gives x -40
		// to 100 and y -20 to 20.
		Assert.Equal(new Vector3(-40, -20, 7), BoundsManager.Clamp(new Vector3(-80, -80, 7), 10));
		Assert.Equal(new Vector3(100, 20, 7), BoundsManager.Clamp(new Vector3(200, 80, 7), 10));
		Assert.Equal(new Vector3(5, -5, 7), BoundsManager.Clamp(new Vector3(5, -5, 7), 10));
	}

	[Fact]
	public void MarqueeShowsTheMessageThenHidesItAFewSecondsLater()
	{
		StartLevel();
		GameObject marquee = GameObject.Find("Marquee");
		Marquee.ShowMessage("hello");
		Assert.Equal("hello", marquee.GetComponent<TextMesh>().text);
		Assert.True(marquee.renderer.enabled);
		Engine.Wait(2.5f);
		Assert.True(marquee.renderer.enabled);
		Engine.Wait(0.5f);
		// The message stays visible for 2.5 s and is hidden by 3 s.
		Assert.False(marquee.renderer.enabled);

		marquee.SendMessage("StartShowMessage", "again");
		Assert.Equal("again", marquee.GetComponent<TextMesh>().text);
		Assert.True(marquee.renderer.enabled);
		Assert.Empty(Engine.Exceptions);
	}

	static void StartLevel()
	{
		LaterStart();
		Application.LoadLevel("garden_1");
		Engine.Frames(3);
	}

	static CameraBounds Bounds(Vector3 center, Vector3 size)
	{
		GameObject g = Object("CameraBounds", typeof(BoxCollider), typeof(CameraBounds));
		g.transform.position = center;
		g.GetComponent<BoxCollider>().size = size;
		return g.GetComponent<CameraBounds>();
	}
}
