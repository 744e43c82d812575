#if XPLAT_TLS
using System.Threading.Tasks;
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Utils.Functional;
using Rebex.Utils;
using Rebex.Net;
using Rebex.Net.DataFlow;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Channels;

namespace Rebex.Net.Tls13.DataFlow
{
	internal interface ITlsDataFlowChannel : IChannel, ITlsReceiveChannel
	{
		Task HandleMessageAsync(IChannelDataReceivedMessage receivedMessage);
		Task HandleMessageAsync(IChannelDataSendMessage sendMessage);
		Task HandleMessageAsync(IRunFuncMessage message);

		Task<int> SendAsync(SendDataInfo sendDataInfo, Optional<KeyScheduleResultBase> dataKeySchedule, Optional<KeyScheduleResultBase> newKeyScheduleAfterSend);
		Task<int> SendAsync(SendDataInfo sendDataInfo, Optional<KeyScheduleResultBase> dataKeySchedule, Optional<KeyScheduleResultBase> newKeyScheduleAfterSend, bool stopSend);

		Task<IDataFlowContext> CreateDataFlowContextForHandshakeAsync();

		Task ChangeSecrets(Optional<KeyScheduleResultBase> newSecrets);
	}
}
#endif
