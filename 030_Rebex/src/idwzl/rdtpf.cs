using System;
using System.Drawing;
using Rebex.TerminalEmulation;

namespace idwzl
{
	/// <summary>
	/// Base for a color-holding resource; subclasses release their handles by overriding lwgrx,
	/// which the finalizer calls with false.
	/// </summary>
	internal abstract class rdtpf : System.IDisposable
	{
		readonly Color color;
		public Color otpsl { get { return color; } }

		public rdtpf(Color color)
		{
			this.color = color;
		}

		/// <summary>
		/// Packs the color as a 32-bit ARGB value.
		/// </summary>
		public int ryphb() { return color.ToArgb(); }
		protected virtual void lwgrx(bool disposing) { }

		public void Dispose()
		{
			lwgrx(true);
			GC.SuppressFinalize(this);
		}

		~rdtpf()
		{
			lwgrx(false);
		}
	}
}
