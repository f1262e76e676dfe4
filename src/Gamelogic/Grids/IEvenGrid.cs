/*
 * Defines a vector grid whose points are spliced over a base point type. It adds a way to
 * enumerate its principal neighbor directions.
 */
using Gamelogic.Grids.Internal;
using UnityEngine;
using Gamelogic.Internal;

namespace Gamelogic.Grids
{
    public interface IEvenGrid<TCell, TPoint, TBasePoint> : IVectorGrid<TCell, TPoint, TBasePoint>, IGrid<TCell, TPoint> where TPoint : ISplicedVectorPoint<TPoint, TBasePoint>, IGridPoint<TPoint> where TBasePoint : IVectorPoint<TBasePoint>, IGridPoint<TBasePoint>
    {
        System.Collections.Generic.IEnumerable<TPoint> GetPrincipleNeighborDirections();
    }
}
