/*
 * Defines a grid point that supports equality, measures an integer distance to another point, and
 * reports its splice index and count.
 */
using Gamelogic.Internal;
using System;
using UnityEngine;

namespace Gamelogic.Grids
{
	public interface IGridPoint<TPoint> : IEquatable<TPoint>, IGridPoint where TPoint : IGridPoint<TPoint>
	{
		int DistanceFrom(TPoint other);

		int SpliceIndex { get; }

		int SpliceCount { get; }
	}
}
