/*
 * Receives clock callbacks on each change of seconds and on timeout.
 */
namespace Gamelogic
{
	public interface IClockListener
	{
		void OnSecondsChanged(int seconds);

		void OnTimeOut();
	}
}
