using System;
using System.Drawing;
using System.Security.Permissions;

namespace swhhl
{
	#region Not documented (internal)

	/// <summary>
	/// Wraps a Color; derived types may hold unmanaged resources released in yrcxu.
	/// </summary>
	internal abstract class qprtc : IDisposable
	{
		private readonly Color color;

		public qprtc(Color color)
		{
			this.color = color;
		}

		public Color tyjee
		{
			get { return this.color; }
		}

		public int gisct()
		{
			return color.ToArgb();
		}

		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected virtual void yrcxu(bool disposing)
		{
		}

		#region IDisposable members.

		// Disposes all unmanaged resources of this object.
		public void Dispose()
		{
			// Releases first, then suppresses the finalizer so it does not run twice.
			this.yrcxu(true);
			System.GC.SuppressFinalize(this);
		}

		// Destructor.
		~qprtc()
		{
			// From the finalizer disposing is false, so managed objects must not be touched.
			this.yrcxu(false);
		}

		#endregion IDisposable members.

	}

	#endregion
}
