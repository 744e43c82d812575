using System.Security.Cryptography.X509Certificates;
using Rebex.Security.Certificates;

namespace apmjh
{
	// Token: 0x02000024 RID: 36
	internal interface IClientHelloEventSource
	{
		// Token: 0x17000074 RID: 116
		// (get) Token: 0x060003C7 RID: 967
		bool HasClientHelloReceivedHandlers { get; }

		// Token: 0x060003C8 RID: 968
		void OnClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs e);

		// Token: 0x17000075 RID: 117
		// (get) Token: 0x060003C9 RID: 969
		aaamp Logger { get; }
	}
}
