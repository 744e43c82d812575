/*
 * mmjaf is get-only, yet callers can still add items to, or remove them from, the List it returns.
 */
using System.Collections.Generic;

using Rebex.Net.Tls13.Handshake;

namespace rumfr
{
	internal interface ngfzj : ydnej
	{
		ahzxd jniag { get; }

		whdok xrudy { get; }

		hpqme mouhc { get; }

		bool bsszq { get; }

		gspbg<byte> mhluj { get; }

		List<sqowk> mmjaf { get; }
	}
}
