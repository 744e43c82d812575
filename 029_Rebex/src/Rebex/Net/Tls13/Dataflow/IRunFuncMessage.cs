#if XPLAT_TLS

using System.Threading.Tasks;
using Rebex.Net.DataFlow;
using Rebex.Tasks;

namespace Rebex.Net.Tls13.DataFlow
{
    internal interface IRunFuncMessage : IChannelMessage
    {
        RunFuncMessageType MessageType { get; }
        PreventInliningTaskCompletionSource<int> Tcs { get; }
        Task Run();
        void Reset();
        IDataFlowContext GetEmptyContext();
    }
}

#endif
