/*
 * Returns a fixed product description for the Telnet component, built from constant values on
 * every call with no shared state.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.IO;
using Rebex.IO.Compression;
using Rebex.Net;
using Rebex.TerminalEmulation;

namespace rpolm
{
	internal static class ProductInfo
	{
		public static ppkkm GetProductInfo()
		{
			// The build value 9820 matches the last component of the version string "8.0.9820".
			return new ppkkm((shtyw)8192, "Telnet", 9820, "8.0.9820", ".NET 6", (cfnbk)1);
		}
	}
}
