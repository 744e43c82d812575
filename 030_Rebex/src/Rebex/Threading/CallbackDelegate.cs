#if (WINFX || WINDOWS_PHONE || NETFX_CORE || EXTENDEDMOBILE || SILVERLIGHT || !FEATURE_APM)
using System;

namespace Rebex.Threading
{
    /// <summary>
    /// Represents a <see cref="CallbackDelegate{T}"/> method.
    /// </summary>
    internal delegate void CallbackDelegate<T>(T arg) where T : EventArgs;
}
#endif
