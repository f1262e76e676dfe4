/*
 * Defines a grid cell that exposes a Unity Color you can both read and change.
 */
using UnityEngine;

namespace Gamelogic.Grids
{
	public interface IColorableCell : ICell
	{
		Color Color { get; set; }
	}
}
