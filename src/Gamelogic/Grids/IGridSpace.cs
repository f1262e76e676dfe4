/*
 * Defines an enumerable set of grid points that can test membership.
 */
using System.Collections.Generic;

namespace Gamelogic.Grids
{
	public interface IGridSpace<TPoint> : IEnumerable<TPoint> where TPoint : IGridPoint<TPoint>
	{
		bool Contains(TPoint point);
	}
}
