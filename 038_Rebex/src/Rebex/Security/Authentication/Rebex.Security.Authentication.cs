/*
 * Declares the enums for channel-binding type and for SSPI credential usage, data representation
 * and requirement flags.
 */
using System;
using Rebex.Security.Authentication;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace Rebex.Security.Authentication {
	public enum ChannelBindingType : int {
		Invalid = 0,
		TlsUnique = 1,
		TlsServerEndPoint = 2,
	}
	
	[Flags]
	public enum SspiCredentialUsage : int {
		Inbound = 1,
		Outbound = 2,
	}
	
	public enum SspiDataRepresentation : int {
		Native = 16,
		Network = 0,
	}

	/// <summary>
	/// Each requirement is a single bit (1, 2, 16, 2048, 65536), so any mix can be OR-ed into one
	/// value.
	/// </summary>
	[Flags]
	public enum SspiRequirements : int
	{
		Delegation = 1,
		MutualAuthentication = 2,
		Confidentiality = 16,
		Connection = 2048,
		Integrity = 65536,
	}
}
