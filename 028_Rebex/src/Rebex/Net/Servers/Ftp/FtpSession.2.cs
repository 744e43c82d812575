/*
 * Sends replies on the control connection: the greeting, a single response, and a refusal of a
 * data connection that depends on the data protection setting. The two send helpers catch any
 * exception, report it as an error session event and return false instead of rethrowing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;

namespace Rebex.Net.Servers.Ftp
{
	internal partial class FtpSession : ServerSession, IAsyncDisposable, IFtpSession
	{
		private async Task<bool> SendWelcomeMessage()
		{
			try
			{
				// A null or empty welcome message falls back to the default reply; custom text is
				// sent with code 220.
				if (string.IsNullOrEmpty(welcomeMessage))
					await controlConnection.SendResponseAsync(DefaultWelcomeMessage).ConfigureAwait(false);
				else
					await controlConnection.SendResponseAsync("220", welcomeMessage).ConfigureAwait(false);

				return true;
			}
			catch (Exception exception)
			{
				ReportSessionEvent(exception, "Unable to send welcome message.", LogLevel.Error, false);
				return false;
			}
		}

		private async Task<bool> TrySendResponseAsync(string response)
		{
			try
			{
				await controlConnection.SendResponseAsync(response).ConfigureAwait(false);

				return true;
			}
			catch (Exception exception)
			{
				ReportSessionEvent(exception, "Unable to send response.", LogLevel.Error, false);
				return false;
			}
		}

		/// <summary>
		/// Sends the unable to setup security data ports response.
		/// </summary>
		private async Task<bool> SendSecureDataPortFailure()
		{
			string response;
			// Returns true without sending anything when the connection is acceptable. Optional
			// always passes; Required passes only when control.Visible is true, and Disabled only
			// when it is false.
			switch (dataProtection)
			{
				case FtpProtection.Required:
					if (control.Visible)
						return true;
					response = "521 Data connection cannot be opened. TLS protection is required.";
					break;

				case FtpProtection.Optional:
					return true;

				case FtpProtection.Disabled:
					if (!control.Visible)
						return true;
					response = "521 Data connection cannot be opened with current 'PROT' settings.";
					break;

				default:
					// Any value outside the three handled cases gets a 550 reply and a false
					// result.
					response = "550 Internal server error. Unexpected data protection value.";
					break;
			}

			await SendResponseAsync(response).ConfigureAwait(false);
			return false;
		}
	}
}
