using System;
using System.Drawing;
using Rebex.TerminalEmulation;

namespace idwzl
{
	/// <summary>
	/// Base for a color-holding resource; subclasses release their handles by overriding Dispose,
	/// which the finalizer calls with false.
	/// </summary>
	internal abstract class DisplayColor : System.IDisposable
	{
		readonly Color color;
		public Color Color { get { return color; } }

		public DisplayColor(Color color)
		{
			this.color = color;
		}

		/// <summary>
		/// Packs the color as a 32-bit ARGB value.
		/// </summary>
		public int ToArgb() { return color.ToArgb(); }
		protected virtual void Dispose(bool disposing) { }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~DisplayColor()
		{
			Dispose(false);
		}
	}
}
