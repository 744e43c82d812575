using System;
using Rebex;
using Rebex.TerminalEmulation;

namespace xaaom
{
	/// <summary>
	/// Cell dimensions are in logical pixels and determine how columns and rows map to the drawing
	/// area.
	/// </summary>
	internal abstract class DisplayFont : IDisposable
	{
		/// <summary>
		/// Logical pixel width.
		/// </summary>
		public abstract int CellWidth { get; }

		/// <summary>
		/// Logical pixel height.
		/// </summary>
		public abstract int CellHeight { get; }

		public virtual void Dispose() { }

		public virtual void Refresh() { }
	}
}
