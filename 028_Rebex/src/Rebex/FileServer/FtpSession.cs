/*
 * Handles one FTP session's commands for directory listings, file modification times, deleting
 * files, changing directory, and the FEAT and HELP replies. Each handler resolves the client's
 * path against the shared currentDirectory through CombinePath and acts on the shared fileSystem.
 * Simple answers go through SendReplyAsync, while multi-line answers are built in the cleared
 * replyBuffer and sent with FlushRepliesAsync. ListAsync hands the listing to transferContext to
 * run over a data connection. ChangeDirectoryAsync rewrites currentDirectory, which every later
 * relative path depends on.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Rebex.IO;

namespace Rebex.FileServer
{
	/// <summary>
	/// Represents a session between the FTP Server and a connected FTP client.
	/// </summary>
	internal partial class FtpSession
	{
		private async Task ListAsync(ListingFormat format, string arguments)
		{
			FileItemInfo fileItem = null;
			DirectoryListing directoryListing = null;
			Regex filter = null;
			ListOptions listOptions = ListOptions.None;
			bool transferStarted = false;

			try
			{
				if (!await EnsureAuthenticatedAsync(true).ConfigureAwait(false))
					return;

				string path;
				// The machine format uses the whole argument as the path, with no option or filter
				// parsing.
				if (format == ListingFormat.Machine)
				{
					path = CombinePath(currentDirectory, arguments);
				}
				else
				{
					if (!FtpParser.TryParseListArguments(listArgumentMode, arguments, settings.FtpAllowListOptions, out path, out filter, out listOptions))
					{
						await SendReplyAsync(invalidArgumentsReply).ConfigureAwait(false);
						return;
					}
					// An argument holding only options or a filter leaves the path empty, so the
					// current directory is listed.
					if (string.IsNullOrEmpty(path))
					{
						path = currentDirectory;
					}
					else
					{
						path = CombinePath(currentDirectory, path);
					}
				}

				var item = fileSystem.GetItem(path);
				// A file is accepted for the machine format only when AllowMachineListingOfFile is
				// set.
				if (item == null || (item.Type != ItemType.Directory && item.Type != ItemType.File) || (item.Type == ItemType.File && format == ListingFormat.Machine && !settings.AllowMachineListingOfFile))
				{
					await SendReplyAsync("550 No such directory.").ConfigureAwait(false);
					return;
				}
				if (item.Type == ItemType.Directory)
				{
					directoryListing = fileSystem.OpenDirectory(path, null);
				}
				else
				{
					fileItem = item;
				}
				// An early return here still reaches the finally block, which releases any opened
				// listing.
				if (!await PrepareTransferAsync().ConfigureAwait(false))
					return;

				var dataConnection = await OpenDataConnectionAsync().ConfigureAwait(false);

				// Once the task starts, it owns directoryListing and the data connection, so the
				// cleanup below is skipped.
				if (dataConnection != null)
				{
					transferContext.StartTransfer(TransferKind.Listing, CreateListingTask(dataConnection, format, directoryListing, fileItem, filter, listOptions, null), path);
					transferStarted = true;
					path = null;
				}
			}
			finally
			{
				// This also runs on exceptions and early returns, so a listing that never reached
				// a transfer is released and the data connection is closed.
				if (!transferStarted)
				{
					ReleaseListing(directoryListing, transferStarted);
					await CloseDataConnectionAsync().ConfigureAwait(false);
				}
			}
		}

		private async Task ProcessModificationTimeAsync(string argument, bool isMfmt)
		{
			// The argument must be a 14-character timestamp, a space at index 14, then the name.
			// For an argument 20 characters long, the name is characters 15 to 19. This branch
			// runs for MDTM as well, so MDTM in this form also sets the time.
			if (argument.Length > 14 && argument[14] == ' ' && FtpParser.TryParseTimestamp(argument, out DateTime modified))
			{
				string fileName = argument.Substring(15);
				string path = CombinePath(currentDirectory, fileName);
				// Only the modification time is given; the other fields are null. The item is read
				// back afterwards so the reply shows the time actually stored.
				fileSystem.SetItemInfo(path, new FileItemInfo(null, null, null, null, null, modified, null));
				var item = fileSystem.GetItem(path);
				if (item == null)
				{
					await SendReplyAsync(fileNotFoundReply).ConfigureAwait(false);
					return;
				}
				var lastWriteTime = item.LastWriteTime;
				var utcTime = lastWriteTime.ToUniversalTime();
				if (isMfmt)
				{
					// MFMT
					await SendReplyAsync("213 Modify={0:yyyyMMddHHmmss}; {1}", utcTime, FtpText.EncodeName(fileName)).ConfigureAwait(false);
				}
				else
				{
					// MDTM
					await SendReplyAsync("213 {0:yyyyMMddHHmmss}", utcTime).ConfigureAwait(false);
				}
			}
			else
			{
				// MFMT requires the timestamp form, while MDTM treats the whole argument as the
				// file name.
				if (isMfmt)
				{
					await SendReplyAsync(syntaxErrorReply).ConfigureAwait(false);
					return;
				}
				var path = CombinePath(currentDirectory, argument);
				var item = fileSystem.GetItem(path);
				if (item == null)
				{
					await SendReplyAsync(fileNotFoundReply).ConfigureAwait(false);
					return;
				}
				var lastWriteTime = item.LastWriteTime;
				var utcTime = lastWriteTime.ToUniversalTime();

				// Both timestamp replies are sent in UTC, whatever kind LastWriteTime has.
				await SendReplyAsync("213 {0:yyyyMMddHHmmss}", utcTime).ConfigureAwait(false);
			}


		}

		private async Task DeleteFileAsync(string fileName)
		{
			var path = CombinePath(currentDirectory, fileName);
			// Existence is not checked here, and the success reply is sent only if DeleteFile
			// returns without throwing.
			fileSystem.DeleteFile(path);
			await SendReplyAsync("250 File deleted successfully.").ConfigureAwait(false);
		}

		private async Task ChangeDirectoryAsync(string directory)
		{
			var path = CombinePath(currentDirectory, directory);
			var item = fileSystem.GetItem(path);

			// The directory changes only if the combined path resolves to an existing directory;
			// otherwise it stays as it was.
			if (item != null && item.Type == ItemType.Directory)
			{
				currentDirectory = path;
				await SendReplyAsync("250 Directory changed to \"{0}\".", FtpText.EscapeQuotes(path)).ConfigureAwait(false);
				return;
			}
			await SendReplyAsync("550 No such directory.").ConfigureAwait(false);
		}

		private async Task SendFeaturesAsync()
		{
			// The buffer is cleared first so earlier buffered text is not sent with this reply.
			replyBuffer.Clear();

			replyBuffer.WriteLine("211-Supported extensions:");
			replyBuffer.WriteLine(" AUTH TLS;SSL;");
			replyBuffer.WriteLine(" CDUP");
			replyBuffer.WriteLine(" CLNT"); // unofficial: client identification
			replyBuffer.WriteLine(" CSID"); // unofficial: client session identification
			replyBuffer.WriteLine(" EPSV");
			replyBuffer.WriteLine(" EPRT");
			replyBuffer.WriteLine(" MDTM");
			replyBuffer.WriteLine(" MFMT");
			// The MLST line advertises the facts currently configured in transferContext.
			replyBuffer.WriteLineFormat(" MLST {0}", MlstFormatter.FormatFacts(transferContext.MlstFacts));
			replyBuffer.WriteLine(" PASV");
			replyBuffer.WriteLine(" PBSZ");
			replyBuffer.WriteLine(" PORT");
			replyBuffer.WriteLine(" PROT C;P;");
			replyBuffer.WriteLine(" REST STREAM");
			replyBuffer.WriteLine(" SIZE");
			replyBuffer.WriteLine(" TVFS"); // virtual file system: no explicit catalog name
			replyBuffer.WriteLine(" UTF8");
			replyBuffer.WriteLine("211 End.");
			await FlushRepliesAsync(replyBuffer).ConfigureAwait(false);
		}

		private async Task SendHelpAsync(string argument)
		{
			replyBuffer.Clear();

			if (TextHelper.IsBlank(argument))
			{
				// Print all supported commands.
				replyBuffer.WriteLine("214-Supported commands:");

				foreach (var command in CommandTable.Commands)
				{
					// PadRight(4) lines up the descriptions for command names of up to four
					// characters.
					replyBuffer.WriteLine(TextHelper.Format(" {0} - {1}", command.Key.PadRight(4), command.Value.Description));
				}

				replyBuffer.WriteLine("214 End.");
			}
			else
			{
				// Print help for a specific command.

				var ftpCommand = new FtpCommand(argument.Trim(), false);

				// A name that does not match a known command gets a 502 reply instead of help
				// text.
				if (!ftpCommand.IsUnknown)
				{
					replyBuffer.WriteLineFormat("214 '{0}' - {1}", ftpCommand.Name, ftpCommand.Description);
				}
				else
				{
					replyBuffer.WriteLineFormat("502 Command '{0}' not implemented.", ftpCommand);
				}
			}


			await FlushRepliesAsync(replyBuffer).ConfigureAwait(false);
		}

	}
}
