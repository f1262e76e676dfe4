/*
 * Defines an object that refreshes its presentation, optionally forcing the update.
 */
namespace Gamelogic.Grids
{
	public interface IGLScriptableObject
	{
		void __UpdatePresentation(bool forceUpdate);
	}
}
