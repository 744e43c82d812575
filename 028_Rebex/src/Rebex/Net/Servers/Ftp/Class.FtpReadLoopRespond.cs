/*
 * Prepares the session and supplies command lines to the command loop. InitializeSession accepts
 * protection modes only in the range 0 to 2 and a known TLS mode, negotiates TLS immediately only
 * in Implicit mode, and then moves the state to Running. ReadCommand returns the next line, or
 * null when the session must end. It first finishes any data transfer that has already completed,
 * and while a transfer is running it waits for whichever of the read and the transfer finishes
 * first.
 */
using System;
using System.Threading.Tasks;

using Rebex;
using Rebex.Security.Certificates;

namespace Rebex.Net.Servers.Ftp
{
	partial class FtpSSPISession
	{
		private async Task<bool> InitializeSession()
		{
			FtpProtection protection = ControlProtection;
			// For example, a mode cast from 3 fails this check and the session never starts.
			if (protection < 0 || (int)protection > 2)
			{
				LogErrorFormat("Unknown control connection protection mode (0x{0:X4}).", (int)ControlProtection);
				return false;
			}
			protection = DataProtection;
			if (protection < 0 || (int)protection > 2)
			{
				LogErrorFormat("Unknown data connection protection mode (0x{0:X4}).", (int)DataProtection);
				return false;
			}
			switch (SslMode)
			{
				case SslMode.None:
					LogInfoFormat("Control connection TLS mode is '{0}'.", SslMode);
					break;
				case SslMode.Implicit:
					LogInfoFormat("Control connection TLS mode is '{0}'.", SslMode);
					LogInfoFormat("Data connection protection mode is '{0}'.", ModuleUtils.ProtMode2String(DataProtection));
					// Implicit mode negotiates TLS before RunSession sends the greeting, so the
					// greeting already travels encrypted.
					if (!await NegotiateTls().ConfigureAwait(false))
					{
						return false;
					}

					break;
				case SslMode.Explicit:
					LogInfoFormat("Control connection TLS mode is '{0}'.", SslMode);
					LogInfoFormat("Control connection protection mode is '{0}'.", ModuleUtils.ProtMode2String(ControlProtection));
					LogInfoFormat("Data connection protection mode is '{0}'.", ModuleUtils.ProtMode2String(DataProtection));
					break;
				default:
					LogErrorFormat("Unknown TLS Mode (0x{0:X4}).", (int)SslMode);
					return false;
			}

			SetState(FtpState.Running);
			return true;
		}

		private async Task<string> ReadCommand()
		{
			// A transfer that finished before this read is completed first, so its outcome is
			// handled before the next command.
			Task<DataTransferResult> transfer = DataChannel.CurrentTransfer;
			if (transfer != null && transfer.IsCompleted)
			{
				if (!await CompleteTransfer().ConfigureAwait(continueOnCapturedContext: false))
				{
					return null;
				}
			}

			Task<CommandReader.ReadResult> readTask = Reader.ReadLineAsync();
			// CurrentTransfer is read again because the CompleteTransfer call above may have
			// changed it.
			transfer = DataChannel.CurrentTransfer;
			if (transfer != null)
			{
				// Waking on either task lets a finished transfer be handled even while the client
				// sends nothing; the read keeps running and is awaited below.
				await Task.WhenAny(readTask, transfer).ConfigureAwait(continueOnCapturedContext: false);
				if (transfer.IsCompleted)
				{
					if (!await CompleteTransfer().ConfigureAwait(continueOnCapturedContext: false))
					{
						SessionCancellation.Cancel();
						// The pending read's exception is observed because that task is abandoned.
						AsyncUtils.ObserveException(readTask);
						return null;
					}
				}
			}

			CommandReader.ReadResult result = await readTask.ConfigureAwait(continueOnCapturedContext: false);
			switch (result.Status)
			{
				case CommandReader.ReadStatus.Success:
					return result.Line;
				case CommandReader.ReadStatus.Cancelled:
					// A cancelled read without a timeout is treated as a closed connection.
					if (!IsTimeout(null))
					{
						goto case CommandReader.ReadStatus.Closed;
					}

					CurrentSession.ResetInactivityTimer();
					AsyncCancellationSource previousCancellation = SessionCancellation;
					// The cancelled source is replaced by a fresh one linked to the server token,
					// so the 421 response can still be sent; the old source is disposed only after
					// the swap.
					SessionCancellation = AsyncCancellationSource.CreateLinked(new AsyncCancellationToken[] { ServerCancellation.Token });
					CommandContext.CancellationToken = SessionCancellation.Token;
					previousCancellation.Dispose();
					await TrySendResponse("421 Closing session due to inactivity.").ConfigureAwait(continueOnCapturedContext: false);
					return null;
				case CommandReader.ReadStatus.Closed:
				case CommandReader.ReadStatus.Failed:
					if (DataChannel.CurrentTransfer == null)
					{
						LogDebug("Control connection lost.");
					}
					else
					{
						LogDebug("Control connection lost during data transfer.");
						// Losing the control connection mid-transfer cancels the session so the
						// transfer stops as well.
						SessionCancellation.Cancel();
					}

					return null;
				case CommandReader.ReadStatus.LineTooLong:
					LogDebug("Unable to parse command (command too long).");
					await TrySendResponse(CommandTooLongResponse).ConfigureAwait(continueOnCapturedContext: false);
					return null;
				default:
					LogErrorFormat("Unknown command reader status (0x{0:X4}).", (int)result.Status);
					return null;
			}
		}
	}
}
