using System.Security;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace eazeg
{
	/// <summary> Information about the Rebex Telnet component. </summary>
	internal static class TelnetProductInfo
	{
		/// <summary>
		/// Builds a new descriptor on every call; callers get no shared instance.
		/// </summary>
		public static rdeqf GetProductInfo()
		{
			return new rdeqf(mwuky.Telnet, "Telnet", 9147, "7.0.9147", ".NET Standard 2.0", bxpry.Windows);
		}
	}
}
