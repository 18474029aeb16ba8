/*
 * Checks that Contains answers by shape, with the box moved, turned and scaled by its transform,
 * and that Clone copies every field while giving the copy a fresh property and target list. Each
 * region test builds one object and hands it with a point on each side to a shared helper that
 * also checks inversion.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ManipulatorObjectTests
{
	// The region holds inside and not outside, and inverseBounds turns both answers over.
	static void AssertRegion (ManipulatorObject manip, Vector3 inside, Vector3 outside)
	{
		// Expects inverseBounds to start false and leaves it true, so each test calls this once,
		// last.
		Assert.True (manip.Contains (inside));
		Assert.False (manip.Contains (outside));
		manip.inverseBounds = true;
		Assert.False (manip.Contains (inside));
		Assert.True (manip.Contains (outside));
	}

	[Fact]
	public void SphereContainsPointsWithinSizeOfThePosition ()
	{
		ManipulatorObject manip = new ManipulatorObject { transform = new Transform { position = new Vector3 (1, 0, 0) }, size = 2 };
		// (2, 1, 0) is about 1.41 from the position, under the size of 2; (4, 0, 0) is 3 away.
		Vector3 inside = new Vector3 (2, 1, 0), outside = new Vector3 (4, 0, 0);

		AssertRegion (manip, inside, outside);
	}

	[Fact]
	public void BoxIsMovedRotatedAndScaledByItsTransform ()
	{
		Transform transform = new Transform { position = new Vector3 (10, 0, 0), rotation = Quaternion.Euler (0, 0, 90), localScale = new Vector3 (3, 1, 1) };
		ManipulatorObject manip = new ManipulatorObject { shape = MANIPULATORSHAPE.Box, transform = transform, bounds = new Bounds (new Vector3 (0, 0, 0), new Vector3 (2, 2, 2)) };
		// Inside only because the scaled local x axis is turned onto world y.
		Vector3 inside = new Vector3 (10, 2.5f, 0);
		// Inside if the rotation were ignored.
		Vector3 outside = new Vector3 (12, 0, 0);

		// (10, 2.5, 0) is 2.5 up from the position; undoing the 90-degree turn puts that on local
		// x, and dividing by scale 3 gives about 0.83, within the half-size of 1, while (12, 0, 0)
		// maps to 2 on local y.
		AssertRegion (manip, inside, outside);
	}

	[Fact]
	public void CloneCopiesValuesAndGivesTheCopyItsOwnProperty ()
	{
		Transform transform = new Transform (), target = new Transform ();
		ManipulatorProperty property = new ManipulatorProperty {
			type = (MANIPULATORPROPERTYTYPE)2, transition = (MANIPULATORPROPERTYTRANSITION)1, velocity = new Vector3 (1, 2, 3),
			color = new Color (0.1f, 0.2f, 0.3f, 0.4f), size = 2, targetPointer = 1, targetId = 5, useLocalRotation = true,
			onlyColorInRange = false, keepColorAlphas = false, onlyPositionInRange = false, zeroVelocityStrength = 0.5f,
			targets = new List<Transform> { target, transform },
		};
		ManipulatorObject source = new ManipulatorObject {
			type = (MANIPULATORTYPE)3, property = property, affects = new LayerMask { value = 8 }, transform = transform,
			shape = MANIPULATORSHAPE.Box, size = 4, bounds = new Bounds (new Vector3 (1, 1, 1), new Vector3 (2, 3, 4)),
			strength = 6, enabled = false, inverseBounds = true,
		};

		ManipulatorObject copy = source.Clone ();

		// Every public field but property must come out equal, so a field Clone leaves behind
		// fails here once its source value differs.
		foreach (FieldInfo field in typeof (ManipulatorObject).GetFields ())
			if (field.Name != "property")
				Assert.Equal (field.GetValue (source), field.GetValue (copy));
		Assert.Same (transform, copy.transform);
		Assert.NotSame (property, copy.property);
		foreach (FieldInfo field in typeof (ManipulatorProperty).GetFields ())
			Assert.Equal (field.GetValue (property), field.GetValue (copy.property));
		// The list is new, yet it holds the same Transform objects in the same order.
		Assert.NotSame (property.targets, copy.property.targets);
		Assert.Same (target, copy.property.targets[0]);
	}

	[Fact]
	public void CloneOfAManipulatorWithoutPropertyThrows ()
	{
		// A default ManipulatorObject has no property, and Clone reaches into it.
		Assert.Throws<NullReferenceException> (() => new ManipulatorObject ().Clone ());
	}
}
