/*
 * Defines an untyped grid over a point space: object access to cells by point, neighbor lookup,
 * cloning the structure into a new cell type, and enumeration of storage points.
 */
using System.Collections;
using System.Collections.Generic;

namespace Gamelogic.Grids
{
	public interface IGrid<TPoint> : IGridSpace<TPoint> where TPoint : IGridPoint<TPoint>
	{
		object this[TPoint point] { get; set; }

		IEnumerable<TPoint> GetAllNeighbors(TPoint point);

		IGrid<TNewCell, TPoint> CloneStructure<TNewCell>();

		IEnumerable<TPoint> GetLargeSet(int n);

		IEnumerable<TPoint> GetStoragePoints();

		IEnumerable Values { get; }
	}
}
