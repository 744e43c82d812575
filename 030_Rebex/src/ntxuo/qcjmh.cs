using System;
using System.Drawing;
using System.Security;

namespace ntxuo
{
	/// <summary>
	/// Base for a colour brush. It stores a Color and uses the standard dispose pattern with an
	/// overridable hook.
	/// </summary>
	internal abstract class qcjmh : IDisposable
	{
		public qcjmh(Color color)
		{
			this.color = color;
		}

		public Color hqvlm
		{
			get
			{
				return this.color;
			}
		}

		public int gsdcm()
		{
			// Packs the colour into one 32-bit ARGB value.
			return this.color.ToArgb();
		}

		[SecuritySafeCritical]
		protected virtual void oooum(bool disposing)
		{
		}

		public void Dispose()
		{
			this.oooum(true);
			// The finalizer is suppressed because cleanup has already run through the hook.
			GC.SuppressFinalize(this);
		}

		~qcjmh()
		{
			this.oooum(false);
		}

		private readonly Color color;
	}
}
