/*
 * Defines the slingshot states: idle, being pulled by the user, or bird flying.
 */
namespace Assets.Scripts
{
	public enum SlingshotState
	{
		Idle,
		UserPulling,
		BirdFlying
	}
}
