/*
 * Defines a typed grid whose indexer and Values return TCell, hiding the object-typed versions.
 */
using System.Collections.Generic;

namespace Gamelogic.Grids
{
	public interface IGrid<TCell, TPoint> : IGrid<TPoint> where TPoint : IGridPoint<TPoint>
	{
		new TCell this[TPoint point] { get; set; }

		new IEnumerable<TCell> Values { get; }
	}
}
