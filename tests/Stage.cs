using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Every test starts from an empty engine and fails on any exception a script threw.</summary>
public abstract class Stage : IDisposable
{
	protected Stage() { Host.Reset(); }

	public virtual void Dispose() { Assert.Empty(Host.errors); }
}
