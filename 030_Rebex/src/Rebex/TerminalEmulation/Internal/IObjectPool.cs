/*
 * Declares an emptiness check, a reset, and a rent call that takes a size and returns an int.
 */
namespace Rebex.TerminalEmulation.Internal;

interface IObjectPool
{
	bool IsEmpty { get; }
	int Rent(int size);
	void Reset();
}
