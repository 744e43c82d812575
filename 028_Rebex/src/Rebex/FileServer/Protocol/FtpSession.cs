/*
 * Handles several FTP control commands for one session, each ending in a numeric reply on the
 * control channel. Client paths are resolved against the session's current directory and acted on
 * through the file system object. That object, along with the storage provider, path helper and
 * home directory, is set up by Password after authentication. Password also drives the login
 * state: it needs a prior USER, then either starts code verification with a 332 prompt or
 * completes login with 230. Its finally block sets the session state from the outcome and resets
 * the login when it fails.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;

namespace Rebex.FileServer.Protocol
{
	/// <summary>
	/// FTP/SSL protocol session.  See: http://datatracker.ietf.org/doc/html/rfc4217.
	/// </summary>
	partial class FtpSession
	{
		/// <summary>
		/// Creates directory.  MKD &lt;SP&gt; &lt;pathname&gt; &lt;CRLF&gt;
		/// </summary>
		public async virtual Task MakeDirectory(string path)
		{
			var fullPath = CombinePath(this.currentDirectory, path);

			try
			{
				this.fileSystem.CreateDirectory(fullPath);
				await ReplyFormatAsync("257 \"{0}\" directory created.", FtpFormat.QuotePath(fullPath)).ConfigureAwait(false);
			}
			catch (FilesystemException ex)
			{
				// Only FilesystemException is turned into a 550 reply with its message; any other
				// exception propagates to the caller.
				await ReplyFormatAsync("550 {0}", ex.Message).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Lists facts of a single file or directory.  MLST [&lt;SP&gt; &lt;pathname&gt;] &lt;CRLF&gt;
		/// </summary>
		public async virtual Task ListEntry(string path)
		{
			var fullPath = CombinePath(this.currentDirectory, path);

			var item = this.fileSystem.GetItemInfo(fullPath);
			if (item == null)
			{
				// The reply quotes the path as the client sent it, not the combined full path.
				await ReplyFormatAsync("550 \"{0}\": no such file or directory.", FtpFormat.QuotePath(path)).ConfigureAwait(false);
			}
			else
			{
				// An entry named "." is renamed to the file name part of the full path, or to "/"
				// for the root, so the listing names a real item.
				if (item.Name == ".") {
					item.Name = fullPath == "/" ? fullPath : this.pathHelper.GetFileName(fullPath);
				}

				// The shared response buffer is cleared so earlier lines are not resent; the reply
				// is a 250- line, one facts line and a closing "250 End.".
				this.response.Clear();
				this.response.AppendLineFormat("250-Listing: {0}", FtpFormat.EncodePath(item.Name));
				this.response.AppendLine(FtpFormat.FormatFacts(item, this.transferOptions.MlstFacts));
				this.response.AppendLine("250 End.");
				await SendResponseAsync(this.response).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Sets transfer mode.  MODE &lt;SP&gt; &lt;mode-code&gt; &lt;CRLF&gt;
		/// </summary>
		public async virtual Task SetTransferMode(string mode)
		{
			// Only stream mode is accepted; any other code gets 500 and leaves the transfer mode
			// unchanged.
			if (StringUtil.EqualsIgnoreCase(mode, "S"))
			{
				transferOptions.Mode = FtpTransferMode.Stream;
				await ReplyAsync("200 MODE set to S.").ConfigureAwait(false);
			}
			else
			{
				await ReplyAsync("500 Unsupported MODE '" + mode.ToUpperInvariant() + "'.").ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Executes NOOP.
		/// </summary>
		public async virtual Task Noop()
		{
			await ReplyAsync("200 NOOP OK.").ConfigureAwait(false);
		}

		/// <summary>
		/// Handles OPTS command.  OPTS &lt;SP&gt; &lt;option&gt; [&lt;SP&gt; &lt;value&gt;] &lt;CRLF&gt;
		/// </summary>
		public async virtual Task SetOptions(string options)
		{
			string option, argument;

			// The text is split at the first space only: "MLST size;type;" gives option "MLST" and
			// argument "size;type;". The option is upper-cased, but the argument keeps its case.
			var spaceIndex = options.IndexOf(' ');
			if (spaceIndex >= 0)
			{
				option = options.Substring(0, spaceIndex).ToUpperInvariant();
				argument = options.Substring(spaceIndex + 1);
			}
			else
			{
				option = options.ToUpperInvariant();
				argument = "";
			}

			switch (option)
			{
				case "UTF8":
				case "UTF-8":
					// An empty argument counts as ON. The control channel and path codec always
					// get the same encoding, so command text and paths are decoded alike.
					if (StringUtil.EqualsIgnoreCase(argument, "ON") || argument == "")
					{
						controlChannel.Encoding = pathCodec.Encoding = Rebex.EncodingTools.UTF8;
						await ReplyAsync("200 Enabled UTF-8 encoding.").ConfigureAwait(false);
					}
					else if (StringUtil.EqualsIgnoreCase(argument, "OFF"))
					{
						// OFF restores the configured encoding. If that is itself UTF-8, the reply
						// is 202 because nothing really changes, though the assignment still
						// happens.
						controlChannel.Encoding = pathCodec.Encoding = this.settings.FtpEncoding;
						if (Rebex.EncodingTools.IsUtf8(controlChannel.Encoding))
						{
							await ReplyAsync("202 Cannot disable UTF-8 encoding.").ConfigureAwait(false);
						}
						else
						{
							await ReplyAsync("200 Disabled UTF-8 encoding.").ConfigureAwait(false);
						}
					}
					else
					{
						await ReplyFormatAsync("501 Invalid options for '{0}'.", option).ConfigureAwait(false);
					}

					break;

				case "MLST":
					// The parsed argument replaces the whole MLST fact set, and the reply echoes
					// the set as formatted back.
					transferOptions.MlstFacts = MlstFactSet.Parse(argument);
					await ReplyFormatAsync("200 {0}", MlstFactSet.Format(transferOptions.MlstFacts)).ConfigureAwait(false);
					break;

				default:
					// An empty option, as from an empty string or a leading space such as " UTF8",
					// gets 501 rather than 500.
					if (option.Length == 0)
					{
						await ReplyAsync("501 Invalid number of arguments.").ConfigureAwait(false);
					}
					else
					{
						await ReplyFormatAsync("500 'OPTS {0}' not implemented.", option).ConfigureAwait(false);
					}

					break;
			}
		}
		/// <summary>
		/// Handles PASS command.  PASS &lt;SP&gt; &lt;password&gt; &lt;CRLF&gt;
		/// </summary>
		public virtual async Task Password(string password)
		{
			// state checks and validations
			if (login.IsLoggedIn) {
				await ReplyAsync("503 Disconnect to login again.").ConfigureAwait(false);
				return;
			}
			if (login.State != LoginState.UserProvided) {
				await ReplyAsync("503 Login with 'USER' first.").ConfigureAwait(false);
				return;
			}

			// Stays false on the 530 return and on any exception, so the finally block resets the
			// login and returns the session to Running.
			var success = false;

			try
			{
				// authenticate password
				var result = await server.AuthenticateAsync(clientContext, login.UserName, password).ConfigureAwait(false);
				var user = result.Item1;
				var message = result.Item2;

				// authentication has failed
				if (user == null)
				{
					message = message ?? "Authentication rejected";
					await ReplyMultilineAsync("530", message).ConfigureAwait(false);
					return;
				}

				// create storage provider and filesystem
				storageProvider = server.CreateStorageProvider(clientContext, user);
				fileSystem = server.CreateFileSystem(clientContext, user, storageProvider);
				pathHelper = fileSystem.GetPathHelper();
				currentDirectory = storageProvider.GetHomeDirectory();

				// success message
				message = message ?? StringUtil.Format("User '{0}' logged in.", szrdnUserName());

				// 2fa verification
				if (user is FileServerUser fsu)
				{
					var verificationCallback = fsu.GetVerificationCallback();
					if (verificationCallback != null)
					{
						login.BeginVerification(user, verificationCallback, message, fsu.GetValue<string>("rejectionMessage") ?? "Code rejected.");

						// build verification prompt
						var instruction = fsu.GetValue<string>("instruction");
						var prompt = fsu.GetValue<string>("prompt");
						var serverName = fsu.GetValue<string>("name");

						// Lines are collected in the order server name, instruction, prompt; when
						// all are empty, "Enter code:" is used.
						var lines = new List<string>(3);
						if (!string.IsNullOrEmpty(serverName))
						{
							lines.Add("Server name: " + serverName);
						}
						if (!string.IsNullOrEmpty(instruction))
						{
							lines.Add(instruction);
						}
						if (!string.IsNullOrEmpty(prompt))
						{
							lines.Add(prompt);
						}
						if (lines.Count == 0)
						{
							lines.Add("Enter code:");
						}

						response.Clear();

						// Every line but the last uses continuation format, with "332-" on the
						// first and a leading space on the rest; the last gets "332 ". For
						// example, three lines give "332-Server name: X", " instruction", "332
						// prompt", and a single line gives only "332 Enter code:".
						for (int i = 0; i < lines.Count - 1; i++)
						{
							if (i == 0)
							{
								response.AppendLine("332-" + lines[i]);
							}
							else
							{
								response.AppendLine(" " + lines[i]);
							}
						}

						response.AppendLine("332 " + lines[lines.Count - 1]);
					}
				}

				// verification code is required
				if (login.State == LoginState.AwaitingCode)
				{
					// The buffer sent here is the 332 prompt built above.
					await SendResponseAsync(response).ConfigureAwait(false);
				}
				else
				{
					// mark as logged in
					login.Complete(user);

					// send regular success message
					await ReplyMultilineAsync("230", message).ConfigureAwait(false);
				}
				success = true;
			}
			finally
			{
				if (success)
				{
					// On success, the session waits for verification or is authenticated,
					// depending on whether a code is still awaited.
					SetState(login.State == LoginState.AwaitingCode ? FtpState.WaitForVerification : FtpState.Authenticated);
				}
				else
				{
					login.Reset();
					SetState(FtpState.Running);
				}
			}
		}

		private string szrdnUserName()
		{
			return login.UserName;
		}
	}
}
