using System;

namespace swhhl
{
	#region Not documented (internal)

	/// <summary>
	/// Font base; Dispose does nothing unless overridden.
	/// </summary>
	internal abstract class feify : IDisposable
	{
		public virtual void pvkpk()
		{ 
		}

		public virtual void Dispose()
		{ 
		}

		public abstract int ghbfx
		{
			get;
		}

		public abstract int synha
		{
			get;
		}

	}

	#endregion
}
