/*
 * Runs one FTP control session from start to end. RunSession validates the settings, sends the
 * greeting and then hands over to ProcessCommands. ProcessCommands loops: it reads a line, parses
 * it into an FtpCommand, checks the command against the current session state and executes it.
 * Errors inside the loop become 550 or error responses. Errors that escape the loop reach
 * RunSession, which reports or records them and tries one last error response. Its finally block
 * signals Finished and closes the session.
 */
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading.Tasks;

using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace Rebex.Net.Servers.Ftp
{
	partial class FtpSSPISession
	{
		private async Task RunSession(ResultSource<SessionStatus> completion)
		{
			try
			{
				try
				{
					LogInfo("Starting session.");
					CurrentSession.SetCurrentDispatcher();
					if (!await InitializeSession().ConfigureAwait(false))
						return;

					if (!await SendServerGreeting().ConfigureAwait(false))
						return;

					LogInfo("Session started.");
					await ProcessCommands().ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					// report exception to the user if we have someone to talk to
					if (!TryReportException(ex))
						UnhandledException = ex;

					// log the exception
					LogFormat(LogLevel.Error, "Session ended with error: {0}", ex, true);
					// A final response is tried only for a non-fatal error in a session that was
					// not cancelled, and only if no inner SocketException shows that the
					// connection is already gone.
					if (!ModuleUtils.IsFatalException(ex) && !SessionCancellation.IsCancellationRequested)
					{
						SocketException socketException = ModuleUtils.FindException<SocketException>(ex);
						if (socketException == null || !SocketUtils.IsConnectionLost(socketException))
						{
							// something failed, client can't receive
							try
							{
								await CommandSender.SendResponse(ErrorResponse).ConfigureAwait(false);
							}
							catch (Exception ex2)
							{
								LogException(ex2, "Unable to send final '550' response.", LogLevel.Debug, false);
							}
						}
					}
				}
			}
			finally
			{
				// The result is set before CloseSession, so the waiter is signalled even if
				// closing throws.
				completion.SetResult(SessionStatus.Finished);
				await CloseSession(true).ConfigureAwait(false);
			}
		}

		private async Task ProcessCommands()
		{
			for (; ; )
			{
				// Declared outside the try so the end-of-loop check can still read it after a
				// caught exception.
				FtpCommand ftpCommand = default(FtpCommand);
				try
				{
					string line = await ReadCommand().ConfigureAwait(continueOnCapturedContext: false);
					// Null means ReadCommand decided the session must end (lost connection,
					// timeout, overlong line or failed transfer completion).
					if (line == null)
						return;

					ftpCommand = new FtpCommand(line, false);
					// While a data transfer is running, only control commands are accepted; any
					// other command gets a 550 and is not executed.
					if (DataChannel.CurrentTransfer != null && !ftpCommand.IsControlCommand)
					{
						await SendResponseFormat("550 Cannot process '{0}' during data transfer.", ftpCommand.Name).ConfigureAwait(continueOnCapturedContext: false);
						continue;
					}

					switch (StateInfo.State)
					{
						case FtpState.Running:
							if (ftpCommand.RequiresLogin && !Login.IsLoggedIn)
							{
								await SendResponse(NotLoggedInResponse).ConfigureAwait(continueOnCapturedContext: false);
								continue;
							}
							break;
						// PASS must directly follow the user name. Any other command is rejected,
						// and the finally block resets the login and returns to Running even if
						// sending fails, so the stray command is dropped rather than run.
						case FtpState.WaitingForPassword:
							if (ftpCommand.Name != "PASS")
							{
								try
								{
									await SendResponse(PassExpectedResponse).ConfigureAwait(continueOnCapturedContext: false);
								}
								finally
								{
									Login.Reset();
									SetState(FtpState.Running);
								}

								continue;
							}
							break;
						// Same rule for ACCT, which must follow the account prompt.
						case FtpState.WaitingForAccount:
							if (ftpCommand.Name != "ACCT")
							{
								try
								{
									await SendResponse(AcctExpectedResponse).ConfigureAwait(continueOnCapturedContext: false);
								}
								finally
								{
									Login.Reset();
									SetState(FtpState.Running);
								}

								continue;
							}
							break;
						// After RNFR only RNTO is allowed; otherwise the stored rename source is
						// cleared and the rename is abandoned.
						case FtpState.WaitingForRNTO:
							if (ftpCommand.Name != "RNTO")
							{
								try
								{
									await SendResponse(RntoExpectedResponse).ConfigureAwait(continueOnCapturedContext: false);
								}
								finally
								{
									RenameFrom = null;
									RenameFromPath = null;
									SetState(FtpState.Running);
								}

								continue;
							}
							break;
						// Once shutdown has begun, no further commands are executed.
						case FtpState.EndingSession:
						case FtpState.Closing:
						case FtpState.Closed:
							return;
						default:
							throw CreateException("Unexpected state (0x{0:X4}).", (int)StateInfo.State);
					}

					await ftpCommand.Execute(this).ConfigureAwait(continueOnCapturedContext: false);
				}
				catch (FilesystemException ex)
				{
					// NoSuchFile gets a fixed text and other filesystem errors use their own
					// message; if that response cannot be sent, the session ends.
					string message = ((ex.Status != FilesystemExceptionStatus.NoSuchFile) ? ex.Message : "No such file or directory.");
					if (!await TrySendResponse("550 " + message).ConfigureAwait(continueOnCapturedContext: false))
						return;
				}
				catch (FtpSessionException ex2)
				{
					// An exception that leaves the session unusable is rethrown to RunSession.
					// Handled ones pass silently, and unhandled ones are logged and answered with
					// the generic error.
					if (!ex2.IsSessionUsable)
					{
						throw;
					}

					if (!ex2.Handled)
					{
						LogWarningFormat("An error occurred: {0}", ex2.Message);
						if (!await TrySendResponse(ErrorResponse).ConfigureAwait(continueOnCapturedContext: false))
							return;
					}
				}
				catch (Exception ex3)
				{
					// Any other exception ends the session; a timeout gets its own response
					// instead of the generic error.
					if (IsTimeout(ex3))
					{
						await TrySendResponse(TimeoutResponse).ConfigureAwait(continueOnCapturedContext: false);
						return;
					}

					LogExceptionFormat("An error occurred: {0}", ex3, ModuleUtils.GetExceptionDetails(ex3));
					await TrySendResponse(ErrorResponse).ConfigureAwait(continueOnCapturedContext: false);
					return;
				}

				// Stops after QUIT, a command that ends the session, or a command that set the
				// EndingSession state.
				if (ftpCommand.IsQuit || ftpCommand.EndsSession || StateInfo.State == FtpState.EndingSession)
					return;
			}
		}
	}
}
