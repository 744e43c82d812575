/*
 * Parsed client hello: the message, extensions, key share, resumption flag, session id and list of
 * aprlu messages.
 */
using System.Collections.Generic;

using xaaom;

namespace xaaom
{
	internal interface IClientHelloInfo : yihuh
	{
		jqlxc Hello { get; }

		aplal Extensions { get; }

		lkwxs KeyShare { get; }

		bool IsResumption { get; }

		pwmph<byte> SessionId { get; }

		List<aprlu> Messages { get; }
	}
}
