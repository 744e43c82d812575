using System;
using System.Drawing;
using System.Security.Permissions;

namespace swhhl
{
	#region Not documented (internal)

	/// <summary>
	/// Wraps a Color; derived types may hold unmanaged resources released in Dispose.
	/// </summary>
	internal abstract class DisplayColor : IDisposable
	{
		private readonly Color color;

		public DisplayColor(Color color)
		{
			this.color = color;
		}

		public Color Color
		{
			get { return this.color; }
		}

		public int ToArgb()
		{
			return color.ToArgb();
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected virtual void Dispose(bool disposing)
		{
		}

		#region IDisposable members.

		// Disposes all unmanaged resources of this object.
		public void Dispose()
		{
			// Releases first, then suppresses the finalizer so it does not run twice.
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		// Destructor.
		~DisplayColor()
		{
			// From the finalizer disposing is false, so managed objects must not be touched.
			this.Dispose(false);
		}

		#endregion IDisposable members.

	}

	#endregion
}
