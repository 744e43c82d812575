using System;
using System.Drawing;

namespace xaaom
{
	/// <summary>
	/// Base class for managing display APIs.
	/// </summary>
	internal abstract class DisplayBase : IDisposable
	{
		/// <summary>
		/// Divides a given vertical range into segments.
		/// </summary>
		/// <param name="top">A given vertical origin.</param>
		/// <param name="height">A given vertical height.</param>
		/// <param name="maxSegments">The max number of segments into which the area should be split.</param>
		/// <param name="left">The left origin of the area to split.</param>
		/// <param name="width">The width of the area to split.</param>
		/// <param name="segmentHeight">The height of each of the segments of the area.</param>
		/// <returns>Areas of (at most) <paramref name="maxSegments"/> rectangles or null.</returns>
		public abstract Rectangle[] SplitArea(int top, int height, int maxSegments, int left, int width, int segmentHeight);

		/// <summary>
		/// Erase the drawing area.
		/// </summary>
		/// <param name="color">The color to erase the drawing area to.</param>
		/// <param name="column">First displayed column (x-index).</param>
		/// <param name="row">First displayed row (y-index).</param>
		/// <param name="columns">Number of columns displayed.</param>
		/// <param name="height">Height of the drawing area.</param>
		public abstract void EraseArea(DisplayColor color, int column, int row, int columns, int height);

		/// <summary>
		/// Erase given part of the display line.
		/// </summary>
		/// <param name="column">First position (column/x-index) to be erased.</param>
		/// <param name="count">Number of columns to be erased. May be zero.</param>
		/// <param name="row">Y-index (row) of the display line to be erased.</param>
		/// <param name="font">Font used for the line.</param>
		/// <param name="attributes">Attributes of the section.</param>
		/// <param name="foreground">Foreground color of the section.</param>
		/// <param name="background">Background color of the section.</param>
		public abstract void EraseLine(int column, int count, int row, DisplayFont font, wuvml attributes, DisplayColor foreground, DisplayColor background);

		/// <summary>
		/// Returns a color of the implementation's type.
		/// </summary>
		/// <param name="color">Color to convert to the color of the implementation.</param>
		/// <returns>An implementor of <see cref="DisplayColor"/>.</returns>
		public abstract DisplayColor CreateColor(Color color);

		/// <summary>
		/// Returns a font of the implementation's type.
		/// </summary>
		/// <param name="font">Font(s) to use.</param>
		/// <returns>The display font or null.</returns>
		public abstract DisplayFont CreateFont(zjutd font);

		/// <summary>
		/// Lets callers skip drawing work when nothing is actually rendered.
		/// </summary>
		public virtual bool IsNullDisplay => false;

		/// <summary>
		/// Resize the interface drawing area.
		/// </summary>
		/// <param name="columns">Width (columns) to resize the interface to.</param>
		/// <param name="rows">Height (rows) to resize the interface to.</param>
		public virtual void Resize(int columns, int rows) { }

		/// <summary>
		/// Call when character drawing is about to start.
		/// </summary>
		public virtual void BeginDraw() { }

		/// <summary>
		/// Call to flush current drawing session to device.
		/// </summary>
		public virtual void Flush() { }

		/// <summary>
		/// Call when character drawing is finished.
		/// </summary>
		public virtual void EndDraw() { }

		/// <summary>
		/// Release resources associated with the wrapper.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			// Prevents the finalizer from calling Dispose(false) a second time.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Release resources associated with the wrapper. This functionality is provided by <see cref="Dispose()"/>.
		/// </summary>
		~DisplayBase()
		{
			// Runs only if Dispose was never called; managed objects may already be finalized,
			// hence disposing is false.
			this.Dispose(false);
		}

		/// <summary>
		/// See <see cref="Dispose()"/>.
		/// </summary>
		/// <param name="disposing">Whether to dispose managed resources.</param>
		protected virtual void Dispose(bool disposing) { }
	}
}

namespace xaaom
{
	/// <summary>
	/// Display that draws nothing, for sessions without visible output.
	/// </summary>
	class NullDisplay : DisplayBase
	{
		public override bool IsNullDisplay => true;

		/// <summary>
		/// Returns null rather than an empty array; callers must handle null.
		/// </summary>
		public override Rectangle[] SplitArea(int top, int height, int maxSegments, int left, int width, int segmentHeight) { return null; }

		public override void EraseArea(DisplayColor color, int column, int row, int columns, int height) { }

		public override void EraseLine(int column, int count, int row, DisplayFont font, wuvml attributes, DisplayColor foreground, DisplayColor background) { }

		public override void Resize(int columns, int rows) { }

		public override void BeginDraw() { }

		public override void Flush() { }

		public override void EndDraw() { }

		/// <summary>
		/// Still returns a real color, so color conversions keep working without a device.
		/// </summary>
		public override DisplayColor CreateColor(Color color) { return new SimpleDisplayColor(color); }

		/// <summary>
		/// Returns null; callers must accept a missing font.
		/// </summary>
		public override DisplayFont CreateFont(zjutd font) { return null; }
	}
}
