/*
 * An inert qrkdm surface. It reports bpxtc as true, wraps colors in SimpleDisplayColor, and
 * returns null from ktden and imitr, while every drawing and notification method does nothing.
 */
using System.Drawing;
using Rebex;
using Rebex.TerminalEmulation;

namespace swhhl
{
	#region Not documented (internal)

	internal class cneex : qrkdm
	{
		public override bool bpxtc
		{
			get
			{
				return true;
			}
		}

		public override DisplayColor pxrzz(Color color)
		{
			return new SimpleDisplayColor(color);
		}

		public override Rectangle[] ktden(int left, int top, int right, int bottom, int columns, int rows)
		{
			// Callers get null here rather than an empty array, so they must check before
			// iterating.
			return null;
		}

		public override void ywreo(DisplayColor color, int x, int y, int width, int height)
		{
		}

		public override void mgitv(int x, int y, int length, DisplayFont font, cdkbp style, DisplayColor foreground, DisplayColor background)
		{
		}

		public override void qtbpw(int d1, int d2)
		{
		}

		public override void gbwrc()
		{
		}

		public override void pjwzo()
		{
		}

		public override void llmej()
		{
		}

		public override DisplayFont imitr(wnkgo font)
		{
			return null;
		}

	}

	#endregion
}
