/*
 * Wraps a System.Drawing.Color, exposing it and its ARGB value; Dispose and the finalizer both
 * route into an overridable Dispose(bool) that does nothing here.
 */
using System;
using System.Drawing;
using System.Security;

namespace ntxuo
{
	internal abstract class DisplayColor : IDisposable
	{
		public DisplayColor(Color color)
		{
			this.color = color;
		}

		public Color Color
		{
			get
			{
				return this.color;
			}
		}

		public int ToArgb()
		{
			return this.color.ToArgb();
		}

		[SecuritySafeCritical]
		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		~DisplayColor()
		{
			this.Dispose(false);
		}

		private readonly Color color;
	}
}
