// Stand-in for the Gamelogic grids library: the types that the interfaces in src/Gamelogic name.
// Nothing calls a member of them, so they are empty.
using System;

namespace Gamelogic
{
    public class VersionAttribute : Attribute
    {
        public VersionAttribute(int major, int minor, int build) { }
    }
}

namespace Gamelogic.Internal
{
    public class ExperimentalAttribute : Attribute { }
}

namespace Gamelogic.Grids
{
    public interface ICell { }
    public interface IGridPoint { }
    public interface IVectorPoint<TPoint> { }
    public interface IVectorGrid<TCell, TPoint, TBasePoint> { }
    public class WindowedMap<TPoint> { }
}

namespace Gamelogic.Grids.Internal
{
    public interface ISplicedVectorPoint<TPoint, TBasePoint> { }
}
