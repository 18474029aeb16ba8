using UnityEngine;

/// <summary>
/// Struct to hold the particle cache.
/// </summary>
[System.Serializable]
public struct PlaygroundCache {

	/// <summary>
	/// The size for all particles.
	/// </summary>
	public float[] size;

	/// <summary>
	/// The life for all particles.
	/// </summary>
	public float[] life;

	/// <summary>
	/// The birth for all particles.
	/// </summary>
	public float[] birth;

	/// <summary>
	/// The death for all particles.
	/// </summary>
	public float[] death;

	/// <summary>
	/// The emission for all particles.
	/// </summary>
	public bool[] emission;

	/// <summary>
	/// The rebirth for all particles.
	/// </summary>
	public bool[] rebirth;
	
	/// <summary>
	/// The lifetime offset for all particles.
	/// </summary>
	public float[] lifetimeOffset;

	/// <summary>
	/// The velocity for all particles.
	/// </summary>
	public Vector3[] velocity;

	/// <summary>
	/// The initial velocity for all particles.
	/// </summary>
	public Vector3[] initialVelocity;

	/// <summary>
	/// The initial local velocity.
	/// </summary>
	public Vector3[] initialLocalVelocity;
	
	/// <summary>
	/// The target position for all particles.
	/// </summary>
	public Vector3[] targetPosition;

	/// <summary>
	/// The previous target position for all particles.
	/// </summary>
	public Vector3[] previousTargetPosition;
	
	/// <summary>
	/// The previous particle position for all particles.
	/// </summary>
	public Vector3[] previousParticlePosition;

	/// <summary>
	/// The initial rotation for all particles.
	/// </summary>
	public float[] initialRotation;

	/// <summary>
	/// The rotation speed for all particles.
	/// </summary>
	public float[] rotationSpeed;

	/// <summary>
	/// The parent for all particles.
	/// </summary>
	public Transform[] parent;

	/// <summary>
	/// The color for all particles.
	/// </summary>
	public Color32[] color;

	/// <summary>
	/// The changed by property.
	/// </summary>
	public bool[] changedByProperty;

	/// <summary>
	/// The changed by color property.
	/// </summary>
	public bool[] changedByPropertyColor;

	/// <summary>
	/// The changed by color lerp property.
	/// </summary>
	public bool[] changedByPropertyColorLerp;

	/// <summary>
	/// The changed by size property.
	/// </summary>
	public bool[] changedByPropertySize;

	/// <summary>
	/// The changed by target property.
	/// </summary>
	public bool[] changedByPropertyTarget;

	/// <summary>
	/// The target of the property.
	/// </summary>
	public int[] propertyTarget;

	/// <summary>
	/// The property Id.
	/// </summary>
	public int[] propertyId;

	/// <summary>
	/// Clone this instance.
	/// </summary>
	public PlaygroundCache Clone()
	{
		PlaygroundCache clone = new PlaygroundCache();

		// Each array here must be non-null, or its Clone call throws NullReferenceException before
		// the copy is returned. Array.Clone makes a new array of the same length. Value-type
		// elements such as float, bool, Vector3 and Color32 are copied, so later writes to either
		// cache do not reach the other.
		clone.size = size.Clone() as float[];
		clone.life = life.Clone() as float[];
		clone.birth = birth.Clone() as float[];
		clone.death = death.Clone() as float[];
		clone.emission = emission.Clone() as bool[];
		clone.rebirth = rebirth.Clone() as bool[];
		clone.lifetimeOffset = lifetimeOffset.Clone() as float[];
		clone.velocity = velocity.Clone() as Vector3[];
		clone.initialVelocity = initialVelocity.Clone() as Vector3[];
		clone.initialLocalVelocity = initialLocalVelocity.Clone() as Vector3[];
		clone.targetPosition = targetPosition.Clone() as Vector3[];
		clone.previousTargetPosition = previousTargetPosition.Clone() as Vector3[];
		clone.previousParticlePosition = previousParticlePosition.Clone() as Vector3[];
		clone.initialRotation = initialRotation.Clone() as float[];
		clone.rotationSpeed = rotationSpeed.Clone() as float[];
		// Array.Clone copies only the Transform references, so the clone's parent array is a
		// separate array but its entries point to the same scene objects as the source.
		clone.parent = parent.Clone() as Transform[];
		clone.color = color.Clone() as Color32[];
		clone.changedByProperty = changedByProperty.Clone() as bool[];
		clone.changedByPropertyColor = changedByPropertyColor.Clone() as bool[];
		clone.changedByPropertyColorLerp = changedByPropertyColorLerp.Clone() as bool[];
		clone.changedByPropertySize = changedByPropertySize.Clone() as bool[];
		clone.changedByPropertyTarget = changedByPropertyTarget.Clone() as bool[];
		clone.propertyTarget = propertyTarget.Clone() as int[];
		clone.propertyId = propertyId.Clone() as int[];

		// The struct is returned by value, but its arrays are the new copies made above.
		return clone;
	}
}
