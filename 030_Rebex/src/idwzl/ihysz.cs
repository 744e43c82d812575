/*
 * A sywcx whose drawing overrides do nothing. juled and eaimt return null, swcje reports true, and
 * ndzbx wraps the given color in a SimpleDisplayColor.
 */
using System.Drawing;
using Rebex.TerminalEmulation;

namespace idwzl
{
	internal class ihysz : sywcx
	{
		public override bool swcje { get { return true; } }

		public override Rectangle[] juled(int y0, int y1, int charWidth, int charHeight, int x, int count)
		{
			return null;
		}

		public override void lnbjl(DisplayColor icon, int x, int y, int charWidth, int charHeight) { }

		public override void mqach(int y, int dy, int x, bkhqm bitmap, kqxvn row, DisplayColor bkgBrush, DisplayColor fgBrush) { }

		public override void ivefg(int x, int y) { }
		public override void mvmmd() { }
		public override void npvnj() { }
		public override void ulfdh() { }

		public override DisplayColor ndzbx(Color color)
		{
			return new SimpleDisplayColor(color);
		}

		public override bkhqm eaimt(pjyqe version)
		{
			return null;
		}
	}
}
