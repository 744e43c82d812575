/*
 * Wraps a System.Drawing.Color in a disposable base class that uses the standard pattern: Dispose
 * runs Dispose(true) and suppresses finalization, while the finalizer runs Dispose(false).
 * SimpleDisplayColor adds no behaviour of its own.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

namespace xaaom
{
	[SuppressMessage("", "CA1063")]
	internal abstract class DisplayColor : IDisposable
	{
		private readonly Color color;

		public DisplayColor(Color color)
		{
			this.color = color;
		}

		public Color Color { get { return this.color; } }

		public int ToArgb()
		{
			return this.color.ToArgb();
		}

		protected virtual void Dispose(bool disposing) { }

		[SuppressMessage("", "CA1063")]
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		[SuppressMessage("", "CA1063")]
		~DisplayColor()
		{
			this.Dispose(false);
		}
	}

	internal class SimpleDisplayColor : DisplayColor
	{
		public SimpleDisplayColor(Color color) : base(color) { }
	}
}
