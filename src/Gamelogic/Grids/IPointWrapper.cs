/*
 * Returns a wrapped form of a given grid point.
 */
namespace Gamelogic.Grids
{
	public interface IPointWrapper<TPoint> where TPoint : IGridPoint<TPoint>
	{
		TPoint Wrap(TPoint point);
	}
}
