/*
 * Builds mesh data for each grid point: vertices, UVs, and triangle indices for a given starting
 * vertex index.
 */
using Gamelogic.Internal;
using System.Collections.Generic;
using UnityEngine;

namespace Gamelogic.Grids
{
	[Experimental, Version(1, 14, 0)]
	public interface IMeshMap<in TPoint> where TPoint : IGridPoint<TPoint>
	{
		IEnumerable<Vector3> GetVertices(TPoint point);

		IEnumerable<Vector2> GetUVs(TPoint point);

		IEnumerable<int> GetTriangles(TPoint point, int vertexIndex);
	}
}
