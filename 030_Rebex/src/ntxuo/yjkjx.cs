/*
 * Abstract rendering surface. Subclasses supply rectangle computation, filling, character drawing,
 * color creation and font creation. Sizing and other hooks default to no-ops, and uhbop defaults
 * to false.
 */
using System;
using System.Drawing;

namespace ntxuo
{
	internal abstract class yjkjx : IDisposable
	{
		public abstract Rectangle[] ebbbe(int x1, int y1, int x2, int y2, int cw, int ch);

		public abstract void rvezm(DisplayColor brush, int x, int y, int width, int height);

		public abstract void njdyk(char character, int x, int y, DisplayFont font, kytcl style, DisplayColor foreground, DisplayColor background);

		/// <summary>
		/// Both Dispose and the finalizer call ayeji. Dispose passes true and then suppresses
		/// finalization, so ayeji(false) does not run afterwards.
		/// </summary>
		public void Dispose()
		{
			this.ayeji(true);
			GC.SuppressFinalize(this);
		}

		~yjkjx()
		{
			this.ayeji(false);
		}

		public virtual void csoyf(int width, int height)
		{
		}

		public virtual void ibcex()
		{
		}

		public virtual void xfinf()
		{
		}

		public virtual void bzrds()
		{
		}

		public abstract DisplayColor fucuh(Color color);

		public abstract DisplayFont jdivy(phzww fontInfo);

		public virtual bool uhbop
		{
			get
			{
				return false;
			}
		}

		protected virtual void ayeji(bool disposing)
		{
		}

		protected yjkjx()
		{
		}
	}
}
