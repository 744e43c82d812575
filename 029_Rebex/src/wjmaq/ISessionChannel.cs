/*
 * Declares an asynchronous channel contract for sending messages, applying settings and modes,
 * processing pairs of item buffers, receiving, and releasing items, with both synchronous and
 * asynchronous disposal.
 */
using System;
using System.Threading.Tasks;

namespace wjmaq
{
    internal interface ISessionChannel : zuihn, xddff, bvhsz, IDisposable, IAsyncDisposable, lrqfu, orzod
    {
        Task SendMessageAsync(kbgoa message);
        Task ApplySettingAsync(cmidr setting);
        Task SetModeAsync(ojawn mode);

        Task<int> ProcessAsync(nbbrp id, ujzdc<ofteq> first, ujzdc<ofteq> second);
        Task<int> ProcessWithFlagAsync(nbbrp id, ujzdc<ofteq> first, ujzdc<ofteq> second, Boolean flag);

        Task<kiouu> ReceiveAsync();

        bmcth<vdtdi<ovomi>> Items { get; }

        Task ReleaseAsync(ujzdc<ofteq> items);
    }
}
