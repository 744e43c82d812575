/*
 * Holds a single color and has nothing to release on disposal.
 */
using System.Drawing;
using Rebex.TerminalEmulation;

namespace idwzl
{
	internal class SimpleDisplayColor : DisplayColor
	{
		public SimpleDisplayColor(Color color) : base(color)
		{
		}
	}
}
