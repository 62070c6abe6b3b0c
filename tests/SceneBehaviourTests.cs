/*
 * Checks single scripts of the bike game on their own. Each test adds components to bare objects
 * with Obj or Host.Script, sends Unity messages or input through Host, steps simulated time, and
 * checks positions, velocities, alpha values, logs or returned values. No scene is loaded, so
 * every object a script reads is created before the first Host.Frame. Host.Reset separates the two
 * halves of the blast test.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneBehaviourTests : World
{
	[Fact]
	public void BikeJumpPushesWhatItHitsUpForThreeSeconds()
	{
		GameObject bike = Obj("bike", typeof(Rigidbody), typeof(Bikejump));
		Rigidbody other = Obj("other", typeof(Rigidbody)).rigidbody;
		Host.Frame();
		// The hit is sent by hand as a collision with the other body.
		bike.SendMessage("OnCollisionEnter", new Collision(other.gameObject));
		Host.Run(1);
		// One second after the hit, the other body moves up at 2000, written as 40 × 50, to the
		// nearest unit.
		Assert.Equal(40 * 50, other.velocity.y, 0);
		Host.Run(2.1f);
		// The push stops within three seconds: the velocity read here is unchanged a second later.
		float pushed = other.velocity.y;
		Host.Run(1);
		Assert.Equal(pushed, other.velocity.y);
		Assert.Equal(0, bike.rigidbody.velocity.y);
		// Right Control lifts the bike itself to a vertical velocity of 200.
		Host.Key(KeyCode.RightControl);
		Assert.Equal(200, bike.rigidbody.velocity.y, 3);
		// A second collision, this time with a ground object that has no rigidbody, must log no
		// error.
		bike.SendMessage("OnCollisionEnter", new Collision(Obj("ground")));
		Host.Run(1);
		Assert.Empty(Host.Errors);
	}

	static enablerigids Blast()
	{
		// Two parts with disabled colliders, at x 0 and x 1, share one parent. They are handed to
		// enablerigids along with a Blast effect template.
		Transform parts = new GameObject("parts").transform;
		for (int i = 0; i < 2; i++)
		{
			GameObject part = Obj("part" + i, typeof(Collider));
			part.collider.enabled = false;
			part.transform.position = new Vector3(i, 0, 0);
			part.transform.parent = parts;
		}
		Transform effect = new GameObject("Blast").transform;
		return Host.Script<enablerigids>("blaster", e => { e.blastobj = parts; e.blasteffect = effect; });
	}

	[Fact]
	public void BlastFreesEachPartASecondAfterTheFrontWheelOrSpace()
	{
		enablerigids blaster = Blast();
		GameObject wheel = Obj("wheel", typeof(Collider));
		wheel.tag = "Frontwheel";
		Host.Frame();
		// A Frontwheel-tagged collider entering the trigger starts a one-second wait: at 0.9 s no
		// part has a rigidbody, and at 1.1 s each part has one.
		blaster.gameObject.SendMessage("OnTriggerEnter", wheel.collider);
		Host.Run(0.9f);
		Assert.Null(GameObject.Find("part1").rigidbody);
		Host.Run(0.2f);
		foreach (Transform part in blaster.blastobj)
		{
			Assert.Equal(0.1f, part.rigidbody.mass);
			Assert.Equal(RigidbodyInterpolation.Interpolate, part.rigidbody.interpolation);
			Assert.True(part.collider.enabled);
			Assert.True(part.rigidbody.velocity.y > 0);
		}
		// One Blast clone per part is active, and both are gone 1.1 s later.
		Assert.Equal(2, Array.FindAll(Host.Active(), n => n == "Blast(Clone)").Length);
		Host.Run(1.1f);
		Assert.Null(GameObject.Find("Blast(Clone)"));

		Host.Reset();
		blaster = Blast();
		// Space starts the same blast without a wheel.
		Host.Key(KeyCode.Space);
		Host.Run(1.1f);
		Assert.NotNull(GameObject.Find("part0").rigidbody);
	}

	[Fact]
	public void CubeReturnsToItsStartAfterOneSecondAndEveryFive()
	{
		// The cube is put back at the origin with zero velocity after 1 s and then every 5 s. x
		// passes 4.7 at 5.9 s and is back at zero by 6.1 s.
		GameObject cube = Obj("cube", typeof(Rigidbody), typeof(createcubes));
		Host.Frame();
		cube.rigidbody.velocity = new Vector3(1, 0, 0);
		Host.Run(0.9f);
		Assert.True(cube.transform.position.x > 0.8f);
		Host.Run(0.2f);
		Assert.Equal(Vector3.zero, cube.transform.position);
		Assert.Equal(Vector3.zero, cube.rigidbody.velocity);
		cube.rigidbody.velocity = new Vector3(1, 0, 0);
		Host.Run(4.8f);
		Assert.True(cube.transform.position.x > 4.7f);
		Host.Run(0.2f);
		Assert.Equal(Vector3.zero, cube.transform.position);
	}

	[Fact]
	public void RotationsTurnPerFrameOrPerSecond()
	{
		// perFrame turns 2 degrees each frame, so 100 degrees in one second means Host runs 50
		// frames a second. perSecond turns 45 degrees a second.
		objectRotation perFrame = Host.Script<objectRotation>("perFrame", r => r.Y_axsis = 2);
		RotateGameObject perSecond = Host.Script<RotateGameObject>("perSecond", r => r.rot_speed_z = 45);
		// The local rotator, given π/2, ends the second at a y angle of 90 with its forward along
		// +x.
		RotateGameObject local = Host.Script<RotateGameObject>("local", r => { r.local = true; r.rot_speed_x = (float)Math.PI / 2; });
		Host.Run(1);
		Assert.Equal(100, perFrame.transform.eulerAngles.y, 2);
		Assert.Equal(45, perSecond.transform.eulerAngles.z, 2);
		Assert.Equal(90, local.transform.eulerAngles.y, 2);
		Assert.Equal(1, local.transform.forward.x, 3);
	}

	[Fact]
	public void BlinkAndArrowTweenAlternateTheirAlpha()
	{
		GUITexture blinking = Obj("blinking", typeof(GUITexture)).guiTexture;
		// The blinker, with speed .5, drives its child's alpha. Sampled at .35, .8, 1.3 and 1.8 s,
		// the alpha reads .5, .35, 1 and .35.
		Host.Script<blinkit>("blinker", b => { b.speedtoblink = 0.5f; blinking.transform.parent = b.transform; });
		GUITexture arrow = Obj("arrow", typeof(GUITexture), typeof(tweenTexture)).guiTexture;
		arrow.transform.position = new Vector3(0, 0.6f, 0);
		float[] times = { 0.35f, 0.8f, 1.3f, 1.8f };
		float[] blink = { 0.5f, 0.35f, 1, 0.35f };
		int arrowShown = 0, arrowHidden = 0;
		for (int i = 0; i < times.Length; i++)
		{
			// Frames are stepped one at a time so that every change of the arrow's alpha to 1 or
			// to 0 is counted: three shows and four hides by 1.8 s.
			while (Time.time < times[i])
			{
				float before = arrow.color.a;
				Host.Frame();
				if (arrow.color.a != before && arrow.color.a == 1) arrowShown++;
				if (arrow.color.a != before && arrow.color.a == 0) arrowHidden++;
			}
			Assert.Equal(blink[i], blinking.color.a, 3);
		}
		Assert.Equal(new[] { 3, 4 }, new[] { arrowShown, arrowHidden });
		// The arrow's starting height, .6, is kept in actualPos.
		Assert.Equal(0.6f, tweenTexture.mee.actualPos);
	}

	[Fact]
	public void StoryTextIsTypedACharacterATenthOfASecond()
	{
		GameObject story = Obj("story", typeof(Text));
		story.GetComponent<Text>().text = "Hello";
		// The first character appears as soon as the component is added, and one more follows
		// every tenth of a second: three by 0.25 s, all five by 0.55 s.
		story.AddComponent<TextTypeEffect>();
		Assert.Equal("H", story.GetComponent<Text>().text);
		Host.Run(0.25f);
		Assert.Equal("Hel", story.GetComponent<Text>().text);
		Host.Run(0.3f);
		Assert.Equal("Hello", story.GetComponent<Text>().text);
	}

	[Fact]
	public void SwipeEasesLeftOrRightWithinItsBoundsAndATapMovesNothing()
	{
		swipeDetection swipe = Obj("list", typeof(swipeDetection)).GetComponent<swipeDetection>();
		// A press and release at the same point is a tap and leaves x at 0.
		Host.Press(500, 300);
		Host.Release(500, 300);
		Host.Run(1);
		Assert.Equal(0, swipe.transform.position.x);
		// A 200-pixel drag to the left eases the list to between -1 and -3 after 1 s and to near
		// -20 by 11 s. A drag to the right brings it back near 0.
		Host.Press(500, 300);
		Host.Release(300, 320);
		Host.Run(1);
		Assert.InRange(swipe.transform.position.x, -3, -1);
		Host.Run(10);
		Assert.InRange(swipe.transform.position.x, -20.1f, -19.9f);
		Host.Press(300, 300);
		Host.Release(500, 280);
		Host.Run(20);
		Assert.InRange(swipe.transform.position.x, 0, 0.1f);
	}

	[Fact]
	public void DraggingMovesTheListWithinItsLimitsButNotFromTheHandle()
	{
		GameObject list = new GameObject("list");
		// handle sits at (.9, .9) of the screen, which is (1152, 648) on a 1280 × 720 screen.
		// Pressing there never moves the list.
		Gui("handle", .9f, .9f);
		Host.Script<swipeHorizontal>("swiper", s => { s.targ = list; s.ObjtoHave = "handle"; s.minLimit = -30; s.maxLimit = 10; });
		Host.Press(1152, 648);
		Host.Hold(1152, 648, 1);
		Host.Release(1152, 648);
		Assert.Equal(0, list.transform.position.x);
		Host.Press(600, 300);
		// Dragging 200 pixels left over 2 s moves the list about 2 units, and it stays put after
		// release.
		Host.Hold(400, 300, 2);
		Host.Release(400, 300);
		float dragged = list.transform.position.x;
		Assert.InRange(dragged, -2.1f, -1.9f);
		Host.Run(1);
		Assert.Equal(dragged, list.transform.position.x);
		// Placed past minLimit at -31, the list is pulled back to -29.95 on the next press.
		list.transform.position = new Vector3(-31, 0, 0);
		Host.Press(600, 300);
		Assert.Equal(-29.95f, list.transform.position.x, 3);
	}

	[Fact]
	public void TriggersSelectionAndMovingEventsReachTheirReceivers()
	{
		GameObject trigger = Obj("trigger", typeof(came));
		// A collider entering the came trigger logs arj.
		trigger.SendMessage("OnTriggerEnter", Obj("hero", typeof(Collider)).collider);
		Assert.Contains("arj", Host.Logs);

		// A checkController clears any selected object on its first frame.
		checkController.gameObjectSelected = trigger;
		Obj("controller", typeof(checkController));
		Host.Frame();
		Assert.Null(checkController.gameObjectSelected);

		GameObject moved = null;
		// tellIamMoving hands its object to each subscriber. The last call, with null, comes after
		// the handler is removed, so moved still holds trigger.
		MironoCustomEvent.CustomEvent handler = g => moved = g;
		MironoCustomEvent.onSomeBodyMoving += handler;
		MironoCustomEvent.tellIamMoving(trigger);
		MironoCustomEvent.onSomeBodyMoving -= handler;
		Assert.Same(trigger, moved);
		MironoCustomEvent.tellIamMoving(null);
	}

	[Fact]
	public void WaterTileHandsItsRenderingToTheWaterOfItsParentOrItself()
	{
		// The camera is tagged MainCamera so that it is Unity's main camera, which WaterBase then
		// reports.
		GameObject camera = Obj("Camera", typeof(Camera));
		camera.tag = "MainCamera";
		GameObject water = Obj("water", typeof(PlanarReflection), typeof(WaterBase));
		GameObject tile = Obj("tile", typeof(WaterTile));
		tile.transform.parent = water.transform;
		GameObject lone = Obj("lone", typeof(PlanarReflection), typeof(WaterTile));
		Host.Frame();
		// A tile under a water parent reports to that parent's reflection and base. A lone tile
		// reports to its own reflection and has no waterBase.
		Assert.Same(tile.transform, water.GetComponent<PlanarReflection>().renderedTile);
		Assert.Same(camera.GetComponent<Camera>(), water.GetComponent<WaterBase>().renderedCamera);
		Assert.Same(lone.transform, lone.GetComponent<PlanarReflection>().renderedTile);
		Assert.Null(lone.GetComponent<WaterTile>().waterBase);
	}

	[Fact]
	public void HelpersTrimSpacesAndFindDifferences()
	{
		trimspace trim = Obj("trim", typeof(trimspace)).GetComponent<trimspace>();
		dummyClass dummy = Obj("dummy", typeof(dummyClass)).GetComponent<dummyClass>();
		Host.Frame();
		// trimspace stores and logs Iamlegend. dummyClass logs 55, the same value
		// FindDifference(13, 68) returns, 68 - 13.
		Assert.Equal("Iamlegend", trim.Str1);
		Assert.Equal(new[] { "Iamlegend", "55" }, Host.Logs);
		Assert.Equal(55, dummy.FindDifference(13, 68));
	}

	[Fact]
	public void EmailsAreCheckedAgainstThePattern()
	{
		// Accepted addresses include dotted and hyphenated local parts and a long top-level
		// domain. A missing @, an empty local part, a top-level domain outside the pattern, a
		// space, null and the empty string are all rejected.
		foreach (string valid in new[] { "rider@example.com", "a.b-c@mail.example.uk", "x@y.museum" }) Assert.True(emailValidator.IsValidEmail(valid), valid);
		foreach (string invalid in new[] { "rider.example.com", "@example.com", "rider@example.xyz", "rider@exa mple.com", null, "" }) Assert.False(emailValidator.IsValidEmail(invalid), invalid);
	}
}
