/*
 * Fills every array field of a cache through reflection, then checks that Clone copies each array
 * into separate storage with the same elements, and that a cache left with null arrays makes Clone
 * throw.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PlaygroundCacheTests
{
	static readonly Dictionary<Type, object> Samples = new Dictionary<Type, object> {
		{ typeof (float), 1.5f },
		{ typeof (bool), true },
		{ typeof (int), 7 },
		{ typeof (Vector3), new Vector3 (1, 2, 3) },
		{ typeof (Transform), new Transform () },
		{ typeof (Color32), new Color32 { r = 1, g = 2, b = 3, a = 4 } },
	};

	[Fact]
	public void CloneCopiesEveryArrayIntoANewArray ()
	{
		FieldInfo[] fields = typeof (PlaygroundCache).GetFields ();
		// Held as object so the reflection writes land on one instance even if the type is a
		// struct.
		object boxed = new PlaygroundCache ();
		foreach (FieldInfo field in fields)
		{
			// Every field must be an array whose element type is a key of Samples.
			Array values = Array.CreateInstance (field.FieldType.GetElementType (), 2);
			values.SetValue (Samples[field.FieldType.GetElementType ()], 0);
			field.SetValue (boxed, values);
		}
		PlaygroundCache source = (PlaygroundCache)boxed;

		PlaygroundCache clone = source.Clone ();

		Assert.Same (source.parent[0], clone.parent[0]);

		foreach (FieldInfo field in fields)
		{
			Array original = (Array)field.GetValue (source), copy = (Array)field.GetValue (clone);
			Assert.NotSame (original, copy);
			Assert.Equal (original, copy);
			// Clearing the copy and finding the source's sample intact proves the two arrays share
			// no storage.
			Array.Clear (copy);
			Assert.Equal (Samples[field.FieldType.GetElementType ()], original.GetValue (0));
		}
	}

	[Fact]
	public void CloneOfACacheWithANullArrayThrows ()
	{
		Assert.Throws<NullReferenceException> (() => new PlaygroundCache ().Clone ());
	}
}
