/*
 * Defines the game flow, from start through playing to a win or a loss.
 */
namespace Assets.Scripts
{
	public enum GameState
	{
		Start,
		BirdMovingToSlingshot,
		Playing,
		Won,
		Lost
	}
}
