/*
 * Describes a particle manipulator as a region plus an effect: ManipulatorObject tests whether a
 * world position lies inside a sphere or box anchored to its transform, and ManipulatorProperty
 * holds the effect's values. Clone on each builds a fresh object but keeps the same scene
 * Transform references.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class ManipulatorObject
{
	public MANIPULATORTYPE type;
	public ManipulatorProperty property;

	public LayerMask affects;
	public Transform transform;
	public MANIPULATORSHAPE shape;
	public float size;
	public Bounds bounds;
	public float strength;
	public bool enabled = true;

	public bool inverseBounds;

	public virtual bool Contains (Vector3 position)
	{
		// Box tests run in the transform's local space, so its rotation and scale move the box;
		// sphere tests use world distance from the transform's position, with size as radius.
		switch (shape) 
		{
		case MANIPULATORSHAPE.Box:
			if (inverseBounds)
				return !bounds.Contains (transform.InverseTransformPoint (position));
			else
				return bounds.Contains (transform.InverseTransformPoint (position));
		default:
			// A point exactly on the sphere surface passes either way: with size 2 and distance 2,
			// !(2 > 2) and !(2 < 2) are both true.
			if (inverseBounds)		// sphere
				return !(Vector3.Distance (position, transform.position) < size);
			else
				return !(Vector3.Distance (position, transform.position) > size);
		}
	}

	public virtual ManipulatorObject Clone ()
	{
		ManipulatorObject manip = new ManipulatorObject ();
		manip.type = type;
		// Cloned so edits to the copy's property don't reach the original.
		manip.property = property.Clone ();
		manip.affects = affects;
		manip.transform = transform;
		manip.size = size;
		manip.shape = shape;
		manip.bounds = bounds;
		manip.strength = strength;
		manip.enabled = enabled;
		manip.inverseBounds = inverseBounds;

		return manip;
	}
}

[System.Serializable]
public class ManipulatorProperty
{
	public MANIPULATORPROPERTYTYPE type;
	public MANIPULATORPROPERTYTRANSITION transition;

	public Vector3 velocity;
	public Color color = new Color (1, 1, 1, 1);
	public float size = 1;
	public List<Transform> targets = new List<Transform> ();
	public int targetPointer;
	public int targetId;

	public bool useLocalRotation;
	public bool onlyColorInRange = true, keepColorAlphas = true;
	public bool onlyPositionInRange = true;
	public float zeroVelocityStrength = 1;

	public virtual ManipulatorProperty Clone ()
	{
		ManipulatorProperty prop = new ManipulatorProperty ();
		prop.type = type;
		prop.transition = transition;
		prop.velocity = velocity;
		prop.color = color;
		prop.size = size;
		prop.useLocalRotation = useLocalRotation;
		prop.onlyColorInRange = onlyColorInRange;
		prop.keepColorAlphas = keepColorAlphas;
		prop.onlyPositionInRange = onlyPositionInRange;
		prop.zeroVelocityStrength = zeroVelocityStrength;
		prop.targetPointer = targetPointer;
		prop.targetId = targetId;
		// A new list keeps target edits on the clone apart from the source, though the Transforms
		// are shared.
		prop.targets = new List<Transform> ();
		for (int i = 0; i < targets.Count; i++)
			prop.targets.Add (targets[i]);

		return prop;
	}
}

[System.Serializable]
public class PlaygroundAxisConstraints
{
	public bool x, y, z;
}

public enum MANIPULATORTYPE
{
}

public enum MANIPULATORSHAPE
{
	Sphere,
	Box
}

public enum MANIPULATORPROPERTYTYPE
{
}

public enum MANIPULATORPROPERTYTRANSITION
{
}
