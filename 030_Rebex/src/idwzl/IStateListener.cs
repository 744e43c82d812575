/*
 * Receives state changes through a single callback.
 */
namespace idwzl
{
	internal interface IStateListener
	{
		void OnStateChanged(mviwx state);
	}
}
