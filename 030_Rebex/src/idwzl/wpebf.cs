using System.Drawing;
using Rebex.TerminalEmulation;

namespace idwzl
{
	/// <summary>
	/// Holds only the color and releases nothing, so disposing it does no work.
	/// </summary>
	internal class wpebf : rdtpf
	{
		public wpebf(Color color) : base(color)
		{
		}
	}
}
