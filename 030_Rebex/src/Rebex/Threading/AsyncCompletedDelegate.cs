#if (WINFX || WINDOWS_PHONE || NETFX_CORE || EXTENDEDMOBILE || SILVERLIGHT || !FEATURE_APM)
using System.ComponentModel;

namespace Rebex.Threading
{
    internal delegate void AsyncCompletedDelegate<T>(T arg) where T : AsyncCompletedEventArgs;
}
#endif
