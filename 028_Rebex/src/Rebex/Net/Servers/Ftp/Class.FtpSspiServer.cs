/*
 * Closes the session with false, where RunSession passes true, and then tells the garbage
 * collector not to run this object's finalizer.
 */
using System;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication.ExtendedProtection;
using System.Threading.Tasks;

using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace Rebex.Net.Servers.Ftp
{
	partial class FtpSSPISession
	{
		private async Task InitiateShutdown()
		{
			await CloseSession(false).ConfigureAwait(continueOnCapturedContext: false);
			GC.SuppressFinalize(this);
		}
	}
}
