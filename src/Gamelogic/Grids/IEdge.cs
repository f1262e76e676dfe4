/*
 * Defines a grid edge that can enumerate the faces it borders.
 */
using System.Collections.Generic;

namespace Gamelogic.Grids
{
	public interface IEdge<TPoint>
	{
		IEnumerable<TPoint> GetEdgeFaces();
	}
}
