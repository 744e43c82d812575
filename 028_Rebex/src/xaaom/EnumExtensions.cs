/*
 * Converts internal FTP values: the session state read through lxsxl becomes a zvsqa value, and
 * ysuwp, fxqoy and FtpProtection values become display names. Several states merge: Initializing
 * and Starting give jsmgr, EndingSession and Closing give djdia, both password and account waits
 * give wefip, and WaitingForRNTO gives cnodi like Running.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;

namespace xaaom
{
	static class EnumExtensions
	{
		public static zvsqa ToExternalState(this awixj state)
		{
			switch (state.lxsxl)
			{
				case FtpState.Initializing: return zvsqa.jsmgr;
				case FtpState.Starting: return zvsqa.jsmgr;
				case FtpState.Running: return zvsqa.cnodi;
				case FtpState.EndingSession: return zvsqa.djdia;
				case FtpState.Closing: return zvsqa.djdia;
				case FtpState.Closed: return zvsqa.uinby;
				case FtpState.NegotiatingTls: return zvsqa.lpsbi;
				case FtpState.WaitingForPassword: return zvsqa.wefip;
				case FtpState.WaitingForAccount: return zvsqa.wefip;
				case FtpState.WaitingForRNTO: return zvsqa.cnodi;
				// A state without a case throws instead of mapping to a default.
				default: throw caavl.tomrt("state", state.lxsxl, "Unknown state.");
			}
		}

		public static string ToTypeName(this ysuwp type)
		{
			switch (type)
			{
				case ysuwp.wavrd: return "ASCII";
				case ysuwp.kaier: return "EBCDIC";
				case ysuwp.fqnyn: return "BINARY";
				case ysuwp.blqnp: return "Local Byte";
				// Unlisted values return text instead of throwing; the raw integer is passed with
				// a four-digit hex format string.
				default: return qugru.pvzkw("Unknown (0x{0:X4}).", (int)type);
			}
		}

		public static string ToModeName(this fxqoy transferMode)
		{
			switch (transferMode)
			{
				case fxqoy.bzcal: return "Stream";
				case fxqoy.pimhq: return "Compressed";
				case fxqoy.dhmgf: return "Block";
				default: return qugru.pvzkw("Unknown (0x{0:X4}).", (int)transferMode);
			}
		}

		public static string ToProtectionName(this FtpProtection value)
		{
			switch (value)
			{
				case FtpProtection.Optional: return "Optional";
				case FtpProtection.Disabled: return "Disabled";
				case FtpProtection.Required: return "Required";
				default: return qugru.pvzkw("Unknown (0x{0:X4}).", (int)value);
			}
		}
	}
}
