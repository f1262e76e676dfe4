/*
 * Produces values one at a time, untyped, through Next.
 */
using System;

namespace Gamelogic
{
	[Version(1, 2, 0)]
	public interface IGenerator
	{
		object Next();
	}
}
