/*
 * Declares a single callback that takes a rectangle's four edges and a count.
 */
namespace Rebex.TerminalEmulation.Internal;
using Rebex.TerminalEmulation;

interface IRegionHandler
{
	void UpdateRegion(int left, int top, int right, int bottom, int count);
}
