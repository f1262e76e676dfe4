/*
 * Defines two states for a bird: before it is thrown and after it is thrown.
 */
namespace Assets.Scripts
{
	public enum BirdState
	{
		BeforeThrown,
		Thrown
	}
}
