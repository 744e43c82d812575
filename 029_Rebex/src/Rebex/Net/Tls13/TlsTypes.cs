#if XPLAT_TLS

using Rebex.Net.Tls13.AlertProtocol;
using Rebex.Net.Tls13.HandshakeProtocol;
using Rebex.IO;
using Rebex.Utils;
using System;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Security.Certificates;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.CryptoServices.PresharedKey;
using Rebex.Net.Tls13.CryptoServices;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;
using Rebex.Net.Tls13.PseudoRandomComputation;
using Rebex.Net.Tls13.RecordProtocol;

namespace Rebex.Net.Tls13
{
	#region Enums

    internal enum ProtocolVersion : ushort
    {
        Invalid = 0,
        Tls10 = 0x0301,
        Tls11 = 0x0302,
        Tls12 = 0x0303,
        Tls13 = 0x0304
    }

	#endregion

    #region Delegates

	internal delegate TR Tls13ResultFunc2<TA, TR>(TA ta1);

	#endregion
}

namespace Rebex.Net.Tls13.AlertProtocol
{
	#region Enums

	internal enum AlertLevel : byte
    {
        Invalid = 0,
        Warning = 1,
        Fatal = 2
    }

	internal enum AlertSource
	{
		Unknown = 0,
		Local = 1,
		Remote = 2
	}

	#endregion
}

namespace Rebex.Net.Tls13.RecordProtocol
{
}

namespace Rebex.Net.Tls13.HandshakeProtocol.ConnectionStates
{
	#region Enums
	#endregion

	#region Delegates
	#endregion
}

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions
{
}

namespace Rebex.Net.Tls13.CryptoServices
{
	#region Enums

    internal enum ChainExportMode
    {
		WithoutRoot = 0,
        LeafOnly = 1,
        CurrentChain = 2,
		WithRoot = 3
    }
	#endregion
}

namespace Rebex.Net.Tls13.CryptoServices.KeySchedule
{
}

namespace Rebex.Net.Tls13.CryptoServices.MessageIntegrity
{
}

namespace Rebex.Net.Tls13.CryptoServices.PresharedKey
{
	#region Enums

	[Flags]
	internal enum PskSessionTicketServiceBehavior
	{
		None = 0,
		DisablePersistenceOfPskSessionTicket = 1,
	}

	#endregion
}

namespace Rebex.Net.Tls13.DataFlow
{
	#region Enums

	internal enum ScheduledOperationTaskType
	{
		None,
		FinalResultTask,
		QueueOperationTask
	}

	internal enum RunFuncMessageType
	{
		GenericOperation,
		InitSendOperation,
		InitReceiveOperation
	}

	#endregion

	#region Delegates

	#endregion
}

namespace Rebex.Net.Tls13
{
	#region Enums

	#endregion
}
#endif
