using System;
using System.Security.Permissions;

namespace Rebex.Security.Authentication
{
	/// <summary>Instance representing acquired security credentials.</summary>
	internal class CredentialsSecurityHandle : SecurityHandle
	{
		/// <summary>
		/// Frees the credentials handle unless it has already been released.
		/// </summary>
		/// <param name="disposing">Whether the method is called from Dispose.</param>
		[SecurityPermission(SecurityAction.Demand, UnmanagedCode = true)]
		protected override void Dispose(bool disposing)
		{
			// The native credentials are freed before the base dispose runs. A zero or already
			// released handle is skipped, so repeated disposal frees nothing twice.
			if (GetHandle() != IntPtr.Zero && !IsReleased)
			{
				SspiAuthentication.FreeCredentialsHandle(GetHandle());
				SetHandleAsInvalid();
			}
			base.Dispose(disposing);
		}
	}
}
