/*
 * Exercises the Util helpers and three per-frame components against the test engine. Velocity
 * helpers run on fresh Rigidbody objects, collision helpers are read back through
 * Physics.GetIgnoreCollision, and the components are driven by stepping Engine frames and reading
 * transforms or text. Each per-frame test ends by checking that the engine recorded no exceptions.
 */
using UnityEngine;
using Xunit;

public class UtilTests : GameTest
{
	[Fact]
	public void ClampVelocityLimitsXAndZToMaxOnEachSideAndKeepsY()
	{
		// With a limit of 10, x 12 becomes 10 and z -15 becomes -10, while y 30 is left alone
		// although it exceeds the limit.
		Assert.Equal(new Vector3(10, 30, -10), Clamped(new Vector3(12, 30, -15)));
		Assert.Equal(new Vector3(-10, 30, 10), Clamped(new Vector3(-12, 30, 15)));
		Assert.Equal(new Vector3(5, 30, -5), Clamped(new Vector3(5, 30, -5)));
	}

	[Fact]
	public void SafeVelocityZeroesXAndZWithinATenthEdgesIncludedAndKeepsTheRest()
	{
		// Only x and z are zeroed near zero; y 0.05 survives although it is just as small.
		Assert.Equal(new Vector3(0, 0.05f, 0), Safe(new Vector3(0.05f, 0.05f, -0.05f)));
		// Exactly 0.1 and -0.1 count as within range, while 0.1001 below is kept.
		Assert.Equal(new Vector3(0, 3, 0), Safe(new Vector3(0.1f, 3, -0.1f)));
		Assert.Equal(new Vector3(0, 3, 0), Safe(new Vector3(-0.1f, 3, 0.1f)));
		Assert.Equal(new Vector3(0.1001f, 3, -0.1001f), Safe(new Vector3(0.1001f, 3, -0.1001f)));
	}

	[Fact]
	public void IgnoreAllCollidersPairsEveryColliderOfOneWithEveryColliderOfTheOther()
	{
		GameObject a = Object("A", typeof(BoxCollider), typeof(BoxCollider));
		GameObject b = Object("B", typeof(BoxCollider), typeof(BoxCollider));
		Util.IgnoreAllColliders(a, b);
		foreach (Collider ca in a.GetComponents<Collider>())
			foreach (Collider cb in b.GetComponents<Collider>())
				Assert.True(Physics.GetIgnoreCollision(ca, cb) && Physics.GetIgnoreCollision(cb, ca));
		Collider[] own = a.GetComponents<Collider>();
		// Colliders on the same object are not paired with each other.
		Assert.False(Physics.GetIgnoreCollision(own[0], own[1]));
	}

	[Fact]
	public void IgnoreCollidersWithTagPairsTheObjectWithEachTaggedObject()
	{
		GameObject player = Object("Player", typeof(BoxCollider));
		GameObject first = Object("First", typeof(BoxCollider));
		GameObject second = Object("Second", typeof(BoxCollider));
		GameObject other = Object("Other", typeof(BoxCollider));
		first.tag = second.tag = "Enemy";
		Util.IgnoreCollidersWithTag(player, "Enemy");
		Assert.True(Physics.GetIgnoreCollision(player.GetComponent<Collider>(), first.GetComponent<Collider>()));
		Assert.True(Physics.GetIgnoreCollision(player.GetComponent<Collider>(), second.GetComponent<Collider>()));
		// The untagged object stays collidable with the player.
		Assert.False(Physics.GetIgnoreCollision(player.GetComponent<Collider>(), other.GetComponent<Collider>()));
	}

	[Fact]
	public void CopyRotationCopiesZOfItsSourceEachFrameAndKeepsXAndY()
	{
		GameObject source = Object("Source");
		CopyRotation copy = Object("Copy", typeof(CopyRotation)).GetComponent<CopyRotation>();
		source.transform.eulerAngles = new Vector3(0, 0, 45);
		copy.transform.eulerAngles = new Vector3(10, 20, 30);
		Engine.Frame();
		// Without fromObject set, a frame leaves the angles untouched and must not throw.
		AssertAngles(new Vector3(10, 20, 30), copy.transform.eulerAngles);

		copy.fromObject = source.transform;
		Engine.Frame();
		// Only z follows the source, 45 and then 90, while x 10 and y 20 stay.
		AssertAngles(new Vector3(10, 20, 45), copy.transform.eulerAngles);
		source.transform.eulerAngles = new Vector3(50, 60, 90);
		Engine.Frame();
		AssertAngles(new Vector3(10, 20, 90), copy.transform.eulerAngles);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void SpriteOrientationTurnsAboutZByTheAngleFromRightToItsParentsForward()
	{
		GameObject parent = Object("Parent");
		GameObject sprite = Object("Sprite", typeof(SpriteOrientation));
		sprite.transform.parent = parent.transform;
		sprite.transform.eulerAngles = new Vector3(10, 0, 0);
		parent.transform.eulerAngles = new Vector3(0, 30, 0);
		Engine.Frame();
		// A parent yaw of 30 points forward at about (0.5, 0, 0.87), which is 60 degrees from
		// right; the sprite's own x tilt of 10 is dropped.
		AssertAngles(new Vector3(0, 0, 60), sprite.transform.eulerAngles);
		parent.transform.eulerAngles = new Vector3(30, 0, 0);
		Engine.Frame();
		// A pitch of +30 tilts forward toward negative y and gives 270 (-90), while a pitch of -30
		// gives 90, so the sign of the turn follows forward's y.
		AssertAngles(new Vector3(0, 0, 270), sprite.transform.eulerAngles);
		parent.transform.eulerAngles = new Vector3(-30, 0, 0);
		Engine.Frame();
		AssertAngles(new Vector3(0, 0, 90), sprite.transform.eulerAngles);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void FrameCounterWritesTheFramerateEachSecond()
	{
		TextMesh text = Object("Counter", typeof(TextMesh), typeof(FrameCounter3DText)).GetComponent<TextMesh>();
		Engine.Frames(30);
		// Thirty frames write nothing yet; the thirty-first writes the first text.
		Assert.Equal("", text.text);
		Engine.Frame();
		Assert.Equal("framerate : " + Util.Framerate, text.text);
		// The text is cleared so the next assertion proves a fresh write after one more second.
		text.text = "";
		Engine.Wait(1.0f);
		Assert.Equal("framerate : " + Util.Framerate, text.text);
		Assert.Empty(Engine.Exceptions);
	}

	/// <summary>
	/// Each call builds a fresh Rigidbody so the cases share no velocity.
	/// </summary>
	static Vector3 Clamped(Vector3 velocity)
	{
		Rigidbody body = Object("Body", typeof(Rigidbody)).GetComponent<Rigidbody>();
		body.velocity = velocity;
		Util.clampVelocity(body, 10);
		return body.velocity;
	}

	static Vector3 Safe(Vector3 velocity)
	{
		Rigidbody body = Object("Body", typeof(Rigidbody)).GetComponent<Rigidbody>();
		body.velocity = velocity;
		Util.safeVelocity(body);
		return body.velocity;
	}

	/// <summary>
	/// Expected values use the 0 to 360 range that eulerAngles returns, and each component is
	/// compared within 0.01.
	/// </summary>
	static void AssertAngles(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 0.01f);
		Assert.Equal(expected.y, actual.y, 0.01f);
		Assert.Equal(expected.z, actual.z, 0.01f);
	}
}
