/*
 * Two handle wrappers release SSPI resources: one frees a credentials handle, the other deletes a
 * security context, each only when a handle is held and release is not skipped.
 */
using System;
using Rebex.Security.Authentication.Sspi;

namespace Rebex.Security.Authentication.Tls.Sspi
{
	internal class SspiCredentialsHandle : GssHandleBase
	{
		protected override void ReleaseHandleInternal(bool disposing)
		{
			if (GetHandle() != IntPtr.Zero && !skipRelease)
			{
				NativeMethods.FreeCredentialsHandle(GetHandle());
				// Clearing the handle stops a repeated release from freeing it twice.
				ClearHandle();
			}
			base.ReleaseHandleInternal(disposing);
		}
	}
	internal class SecurityContextHandle : GssHandleBase
	{
		protected override void ReleaseHandleInternal(bool disposing)
		{
			if (GetHandle() != IntPtr.Zero && !skipRelease)
			{
				NativeMethods.DeleteSecurityContext(GetHandle());
				ClearHandle();
			}
			base.ReleaseHandleInternal(disposing);
		}
	}
}
