/*
 * Defines a read-only mapping from a grid point to a 2D world position.
 */
using UnityEngine;

namespace Gamelogic.Grids
{
  public interface IGridToWorldMap<TPoint> where TPoint : IGridPoint<TPoint>
  {
    Vector2 this[TPoint point] { get; }
  }
}
