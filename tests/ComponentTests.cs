/*
 * Tests for the host's StandardAssets scene, which holds a follow camera, a timed activator and a
 * destructor. Each test loads the scene, lets a number word play that many seconds, then checks
 * positions, activity and destruction.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The Standard Assets components in the host's scene of their own.
/// </summary>
public class ComponentTests : Play
{
	[Fact]
	public void TheCameraEasesBehindAndAboveItsTargetAndLooksAtIt ()
	{
		Run ("StandardAssets");
		Transform camera = Host.script.transform;
		Vector3 wanted = new Vector3 (-10f, 5f, 0f), gap = camera.position - wanted;
		// One second after the load the camera is near its goal but not on it, so it eases rather
		// than jumps.
		Assert.InRange (gap.x * gap.x + gap.y * gap.y + gap.z * gap.z, 0.01f, 4f);
		Run ("3");
		Assert.Equal (-10f, camera.position.x, 2);
		Assert.Equal (5f, camera.position.y, 2);
		Assert.Equal (0f, camera.position.z, 2);
		// From (-10, 5, 0) toward the target at the origin, the direction is (10, -5, 0) over
		// √125, about (0.894, -0.447).
		Vector3 look = camera.rotation * Vector3.forward;
		Assert.Equal (0.894f, look.x, 2);
		Assert.Equal (-0.447f, look.y, 2);
	}

	[Fact]
	public void TheActivatorActsOnEachTargetAfterItsDelay ()
	{
		Run ("StandardAssets");
		GameObject camera = Host.script.gameObject, deactivated = GameObject.Find ("deactivated"), destroyed = GameObject.Find ("destroyed");
		Assert.Null (GameObject.Find ("activated"));
		Run ("1");
		Assert.NotNull (GameObject.Find ("activated"));
		Assert.True (deactivated.activeInHierarchy);
		Run ("1");
		Assert.False (deactivated.activeInHierarchy);
		Assert.True (destroyed);
		Run ("1");
		Assert.False (destroyed);
		Assert.True (camera);
		// At about six seconds the reload entry loads this scene again, so the old camera is
		// destroyed and the rebuilt "activated" starts inactive.
		Run ("3");
		Assert.False (camera);
		Assert.Equal ("StandardAssets", Scene);
		Assert.Null (GameObject.Find ("activated"));
	}

	[Fact]
	public void TheDestructorGoesAfterItsTimeoutLeavingItsChildren ()
	{
		Run ("StandardAssets");
		GameObject destructor = GameObject.Find ("destructor"), child = GameObject.Find ("child1");
		Assert.True (destructor);
		Assert.Same (destructor.transform, child.transform.parent);
		Run ("1");
		Assert.False (destructor);
		// Only objects still under a destroyed root go with it, so detached children stay.
		Assert.True (child.activeInHierarchy);
		Assert.Null (child.transform.parent);
	}
}
