using System.Drawing;
using Rebex;
using Rebex.TerminalEmulation;

namespace swhhl
{
	#region Not documented (internal)

	/// <summary>
	/// Surface that draws nothing; bpxtc is true, and ktden and imitr return null, so callers must
	/// accept null.
	/// </summary>
	internal class cneex : qrkdm
	{
		public override bool bpxtc
		{
			get
			{
				return true;
			}
		}

		public override qprtc pxrzz(Color color)
		{
			return new wvelu(color);
		}

		public override Rectangle[] ktden(int left, int top, int right, int bottom, int columns, int rows)
		{
			return null;
		}

		public override void ywreo(qprtc color, int x, int y, int width, int height)
		{
		}

		public override void mgitv(int x, int y, int length, feify font, cdkbp style, qprtc foreground, qprtc background)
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

		public override feify imitr(wnkgo font)
		{
			return null;
		}

	}

	#endregion
}
