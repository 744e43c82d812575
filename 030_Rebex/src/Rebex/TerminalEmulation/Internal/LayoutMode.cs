/*
 * Lists three layout choices, and Normal is zero, so it is the default value.
 */
namespace Rebex.TerminalEmulation.Internal;

enum LayoutMode
{
	Normal,
	Wide,
	Narrow
}
