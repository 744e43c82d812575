/*
 * Abstract font handle exposing cell width and height, with Refresh and Dispose as empty
 * overridable methods.
 */
using System;

namespace swhhl
{
	#region Not documented (internal)

	internal abstract class DisplayFont : IDisposable
	{
		public virtual void Refresh()
		{ 
		}

		public virtual void Dispose()
		{ 
		}

		public abstract int CellWidth
		{
			get;
		}

		public abstract int CellHeight
		{
			get;
		}

	}

	#endregion
}
