/*
 * Renderer whose drawing, sizing and lifecycle members all do nothing; it reports true for uhbop
 * and null from jdivy. Colors are created as plain SimpleDisplayColor wrappers.
 */
using System.Drawing;

namespace ntxuo
{
	internal class fqckc : yjkjx
	{
		public override bool uhbop
		{
			get
			{
				return true;
			}
		}

		public override Rectangle[] ebbbe(int x1, int y1, int x2, int y2, int cw, int ch)
		{
			// Null is returned here, not an empty array.
			return null;
		}

		public override void rvezm(DisplayColor brush, int x, int y, int width, int height)
		{
		}

		public override void njdyk(char character, int x, int y, DisplayFont font, kytcl style, DisplayColor foreground, DisplayColor background)
		{
		}

		public override void csoyf(int width, int height)
		{
		}

		public override void ibcex()
		{
		}

		public override void xfinf()
		{
		}

		public override void bzrds()
		{
		}

		public override DisplayColor fucuh(Color color)
		{
			return new SimpleDisplayColor(color);
		}

		public override DisplayFont jdivy(phzww fontInfo)
		{
			return null;
		}
	}
}
