/*
 * Combines ivghh and pcabk and adds registration of an hseno handler, like oynsr with ivghh in
 * place of hjvsj.
 */
using System;

namespace fenronix
{
    internal interface zkhaj : ivghh, pcabk, IDisposable
    {
        void vmcmq(hseno handler);
    }
}
