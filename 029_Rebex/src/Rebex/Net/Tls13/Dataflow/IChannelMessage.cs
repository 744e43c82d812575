#if XPLAT_TLS

using System.Threading.Tasks;

namespace Rebex.Net.Tls13.DataFlow
{
	internal interface IChannelMessage
	{
		Task ProcessMessage(ITlsDataFlowChannel tlsDataFlowChannel);
	}
}

#endif
