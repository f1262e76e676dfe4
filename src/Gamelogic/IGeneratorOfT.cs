/*
 * Defines a typed generator whose Next returns T, hiding the inherited untyped Next.
 */
using System;

namespace Gamelogic
{
	[Version(1, 2, 0)]
	public interface IGenerator<out T> : IGenerator
	{
		T Next();
	}
}
