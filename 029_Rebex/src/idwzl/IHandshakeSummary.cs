/*
 * Exposes a handshake's negotiated values, context, key share, resumption flag and session id
 * through getters only; Messages returns a List that callers can modify.
 */
using System.Collections.Generic;

namespace idwzl
{
	internal interface IHandshakeSummary : hcwin
	{
		yigld Negotiated { get; }
		gyxol Context { get; }
		vxybu KeyShare { get; }
		bool IsResumption { get; }
		supgy<byte> SessionId { get; }
		List<cahte> Messages { get; }
	}
}
