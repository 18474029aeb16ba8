/*
 * Fills and clones a three-particle cache, asks a sphere and a rotated box which of four points
 * they contain, with and without inverted bounds, then clones the sphere and empties the copy's
 * target list.
 */
using System;
using UnityEngine;

// Plays the engine's part: fills a particle cache and clones it, tests a few points against a
// sphere and a rotated box manipulator, and clones a manipulator.
class Program
{
	static void Main ()
	{
		const int count = 3;
		PlaygroundCache cache = new PlaygroundCache {
			size = new float[count], life = new float[count], birth = new float[count], death = new float[count],
			emission = new bool[count], rebirth = new bool[count], lifetimeOffset = new float[count],
			velocity = new Vector3[count], initialVelocity = new Vector3[count], initialLocalVelocity = new Vector3[count],
			targetPosition = new Vector3[count], previousTargetPosition = new Vector3[count], previousParticlePosition = new Vector3[count],
			initialRotation = new float[count], rotationSpeed = new float[count], parent = new Transform[count], color = new Color32[count],
			changedByProperty = new bool[count], changedByPropertyColor = new bool[count], changedByPropertyColorLerp = new bool[count],
			changedByPropertySize = new bool[count], changedByPropertyTarget = new bool[count],
			propertyTarget = new int[count], propertyId = new int[count],
		};
		for (int i = 0; i < count; i++)
		{
			// Slot i gets size i + 1 and an upward velocity of i, so the clone later prints
			// initialVelocity[2].y as 2.
			cache.size[i] = i + 1;
			cache.initialVelocity[i] = new Vector3 (0, i, 0);
		}
		PlaygroundCache clone = cache.Clone ();
		// The clone owns its arrays, so this prints 10 for the clone while the cache keeps 1.
		clone.size[0] = 10;
		Console.WriteLine ("cache size[0] = " + cache.size[0] + ", clone size[0] = " + clone.size[0] + ", clone initialVelocity[2].y = " + clone.initialVelocity[2].y);

		ManipulatorObject sphere = new ManipulatorObject { transform = new Transform (), size = 2, property = new ManipulatorProperty () };
		ManipulatorObject box = new ManipulatorObject {
			shape = MANIPULATORSHAPE.Box,
			transform = new Transform { position = new Vector3 (5, 0, 0), rotation = Quaternion.Euler (0, 0, 45) },
			bounds = new Bounds (new Vector3 (0, 0, 0), new Vector3 (4, 1, 1)),
		};
		// For the box, (6, 1, 0) is 1 along x and 1 along y from its centre, which the 45-degree
		// turn maps to about 1.41 on the long local axis, within its half-length of 2; (6, 0, 0)
		// lands about 0.71 off that axis, past the half-height of 0.5.
		Vector3[] points = { new Vector3 (1, 1, 0), new Vector3 (3, 0, 0), new Vector3 (6, 1, 0), new Vector3 (6, 0, 0) };
		foreach (Vector3 point in points)
		{
			string where = "(" + point.x + ", " + point.y + ", " + point.z + ")";
			foreach (ManipulatorObject manip in new[] { sphere, box })
			{
				// Both objects are reused for every point, so the flag is reset here or the
				// previous point's inverted setting would carry over.
				manip.inverseBounds = false;
				bool inside = manip.Contains (point);
				manip.inverseBounds = true;
				Console.WriteLine (where + " " + manip.shape + ": " + (inside ? "inside" : "outside") + ", inverted: " + manip.Contains (point));
			}
		}

		sphere.property.targets.Add (box.transform);
		// Clone needs a non-null property, so only the sphere is cloned; clearing the copy's list
		// leaves the source with its one target.
		ManipulatorObject copy = sphere.Clone ();
		copy.property.targets.Clear ();
		Console.WriteLine ("copy size " + copy.size + ", same transform: " + (copy.transform == sphere.transform) + ", source targets: " + sphere.property.targets.Count + ", copy targets: " + copy.property.targets.Count);
	}
}
