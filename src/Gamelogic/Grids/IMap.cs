/*
 * Maps between grid points and 2D world positions in both directions, with world-to-grid also
 * available through an indexer. The transform methods (anchoring, translation, reflection,
 * rotation and scaling) each return an IMap<TPoint>, so callers write them as one chain. The Calc
 * methods derive world-space size and bottom-left corners from a grid space passed in. WithWindow
 * hands the mapping on to a windowed map. The To3D methods hand it on to a 3D map in the XY or XZ
 * plane, with or without an explicit depth value.
 */
using System;
using UnityEngine;

namespace Gamelogic.Grids
{
  public interface IMap<TPoint> : IGridToWorldMap<TPoint> where TPoint : IGridPoint<TPoint>
  {
    TPoint this[Vector2 point] { get; }

    Func<TPoint, TPoint> GridPointTransform { get; }

    Func<TPoint, TPoint> InverseGridPointTransform { get; }

    TPoint RawWorldToGrid(Vector2 worldPoint);

    Vector2 GridToWorld(TPoint worldPoint);

    Vector2 CalcGridDimensions(IGridSpace<TPoint> grid);

    Vector2 CalcBottomLeft(IGridSpace<TPoint> grid);

    Vector2 CalcAnchorDimensions(IGridSpace<TPoint> grid);

    Vector2 CalcAnchorBottomLeft(IGridSpace<TPoint> grid);

    Vector2 GetAnchorTranslation();

    Vector2 GetCellDimensions();

    Vector2 GetCellDimensions(TPoint point);

    IMap<TPoint> SetGridPointTransforms(
      Func<TPoint, TPoint> coordinateTransformation,
      Func<TPoint, TPoint> inverseCoordinateTransformation);

    IMap<TPoint> AnchorCellLeft();

    IMap<TPoint> AnchorCellRight();

    IMap<TPoint> AnchorCellCenter();

    IMap<TPoint> AnchorCellTop();

    IMap<TPoint> AnchorCellBottom();

    IMap<TPoint> AnchorCellMiddle();

    IMap<TPoint> AnchorCellTopLeft();

    IMap<TPoint> AnchorCellTopCenter();

    IMap<TPoint> AnchorCellTopRight();

    IMap<TPoint> AnchorCellMiddleLeft();

    IMap<TPoint> AnchorCellMiddleCenter();

    IMap<TPoint> AnchorCellMiddleRight();

    IMap<TPoint> AnchorCellBottomLeft();

    IMap<TPoint> AnchorCellBottomCenter();

    IMap<TPoint> AnchorCellBottomRight();

    IMap<TPoint> Translate(Vector2 offset);

    IMap<TPoint> Translate(float offsetX, float offsetY);

    IMap<TPoint> TranslateX(float offsetX);

    IMap<TPoint> TranslateY(float offsetY);

    IMap<TPoint> ReflectAboutY();

    IMap<TPoint> ReflectAboutX();

    IMap<TPoint> FlipXY();

    IMap<TPoint> Rotate(float angle);

    IMap<TPoint> RotateAround(float angle, Vector2 point);

    IMap<TPoint> Rotate90();

    IMap<TPoint> Scale(float factor);

    IMap<TPoint> Scale(Vector2 factor);

    IMap<TPoint> Scale(float factorX, float factorY);

    IMap<TPoint> Rotate180();

    WindowedMap<TPoint> WithWindow(Rect window);

    IMap3D<TPoint> To3DXY(float z);

    IMap3D<TPoint> To3DXY();

    IMap3D<TPoint> To3DXZ(float y);

    IMap3D<TPoint> To3DXZ();
  }
}
