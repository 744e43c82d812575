using System;
using System.Security.Permissions;
using Rebex.Security.Authentication;

namespace Rebex.Net
{
	/// <summary>Instance representing a negotiated security context.</summary>
	internal class NegotiateSecurityHandle : SecurityHandle
	{
		/// <summary>
		/// Deletes the security context unless it has already been released.
		/// </summary>
		/// <param name="disposing">Whether the method is called from Dispose.</param>
		[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
		protected override void Dispose(bool disposing)
		{
			// The native context is deleted before the base dispose runs. A zero or already
			// released handle is skipped, so repeated disposal deletes nothing twice.
			if (GetHandle() != IntPtr.Zero && !IsReleased)
			{
				SspiAuthentication.DeleteSecurityContext(GetHandle());
				SetHandleAsInvalid();
			}
			base.Dispose(disposing);
		}
	}
}
