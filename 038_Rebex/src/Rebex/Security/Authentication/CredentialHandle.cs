/*
 * Disposing a credential handle that is set (neither a zero pointer nor IsZero) passes it to
 * FreeCredentialsHandle, marks it invalid, then runs the base disposal.
 */
using System;
using System.Security.Permissions;
using System.Security;

namespace Rebex.Security.Authentication
{
    internal class CredentialHandle : SspiHandle
    {
        [SecuritySafeCritical]
        protected override void Dispose(bool disposing)
        {
            if (ToIntPtr() != IntPtr.Zero && !IsZero)
            {
                SspiAuthentication.FreeCredentialsHandle(ToIntPtr());
                SetToInvalid();
            }
            base.Dispose(disposing);
        }

    }
}
