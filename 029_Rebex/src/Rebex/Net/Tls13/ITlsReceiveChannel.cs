#if XPLAT_TLS

using System;
using System.Threading.Tasks;
using Rebex.Net.Channels;
using Rebex.Net.Tls13.DataFlow;

namespace Rebex.Net.Tls13
{
	internal interface ITlsReceiveChannel : IReceiveChannel
	{
		Task<int> RequestReceiveAsync(ScheduledOperationTaskType scheduledOperationTaskType);
		Task<int> RequestReceiveAsync(ScheduledOperationTaskType scheduledOperationTaskType, TimeSpan receiveTimeout);
	}
}

#endif
