/*
 * Disposing a context handle that is set (neither a zero pointer nor IsZero) passes it to
 * DeleteSecurityContext, marks it invalid, then runs the base disposal.
 */
using System;
using System.Security.Permissions;
using System.Security;

namespace Rebex.Security.Authentication
{
    internal class ContextHandle : SspiHandle
    {
        [SecuritySafeCritical]
        protected override void Dispose(bool disposing)
        {
            if (ToIntPtr() != IntPtr.Zero && !IsZero)
            {
                SspiAuthentication.DeleteSecurityContext(ToIntPtr());
                SetToInvalid();
            }
            base.Dispose(disposing);
        }
    }
}
