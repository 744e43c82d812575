using System;

namespace ntxuo
{
	/// <summary>
	/// Font contract with two size values. Both Dispose and Refresh do nothing unless overridden.
	/// </summary>
	internal abstract class DisplayFont : IDisposable
	{
		public abstract int CellWidth { get; }

		public abstract int CellHeight { get; }

		public virtual void Dispose()
		{
		}

		public virtual void Refresh()
		{
		}
	}
}
