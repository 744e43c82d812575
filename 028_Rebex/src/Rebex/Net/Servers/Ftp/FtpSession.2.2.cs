/*
 * Handles the FTP control commands for login and session setup: PASS, ACCT, SYST, OPTS, CWD, CDUP,
 * PWD and MKD. PASS logs in the user named by an earlier USER command and builds the user context,
 * the shell and the security context. It then either completes login with 230 or sends a buffered
 * 332 prompt so that ACCT can supply an extra code. Both login handlers set the session state in
 * finally blocks, so any failure resets it to Running. Directory commands resolve paths against
 * _currentPath through _shell and report results as FTP reply codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Rebex.Net;

namespace Rebex.Net.Servers.Ftp
{
	internal partial class FtpSession : FtpSessionBase, IFtpSession, IFtpCommandProcessor, IFtpReplyChannel
	{
		#region State Machine Implementation

		/// <summary>
		/// PASS is accepted only after USER and before authentication. Both rejections return
		/// before the try block, so they leave the state unchanged.
		/// </summary>
		async Task OnPassCommandAsync(string password)
		{
			if (_ftp.Authenticated)
			{
				await ReplyAsync("503 Disconnect to login again.").ConfigureAwait(false);
				return;
			}

			if (_ftp.State != FtpServerState.UserNameReceived)
			{
				await ReplyAsync("503 Login with 'USER' first.").ConfigureAwait(false);
				return;
			}

			var loginSucceeded = false;

			try
			{
				var result = await _server.LoginAsync(_ftpSecurityContext, _ftp.LoginUserName, password).ConfigureAwait(false);

				// A null user means the login was rejected. Item2 is an optional server message
				// that replaces the default text.
				if (result.Item1 == null)
				{
					// no such user/account, or password does not match

					var message = result.Item2 ?? "Authentication rejected";
					// Returning here still runs the finally block with loginSucceeded false, which
					// clears the authentication context and sets the state to Running.
					await ReplyMessageAsync("530", message).ConfigureAwait(false);
					return;
				}

				// initialize user
				_user = _server.CreateUserContext(_ftpSecurityContext, result.Item1);
				// The order matters: the shell needs the user context, and the security context
				// comes from the shell.
				_shell = _server.InitializeSession(_ftpSecurityContext, result.Item1, _user);
				_userSecurityContext = _shell.CreateSecurityContext();

				_currentPath = _user.GetVisibleRootDirectory();

				// inform the client about the login status
				var message2 = result.Item2 ?? String.Format("User '{0}' logged in.", _ftp.LoginUserName);

				var customAuthUser = result.Item1 as FileServerUser;
				if (customAuthUser != null)
				{
					var continueAuth = customAuthUser.GetAuthenticator();

					if (continueAuth != null)
					{
						_ftp.RegisterInteractiveAuthenticator(result.Item1, continueAuth,
							message2, customAuthUser.GetValue<string>("rejectionMessage") ?? "Code rejected.");

						var instruction = customAuthUser.GetValue<string>("instruction");
						var prompt = customAuthUser.GetValue<string>("prompt");
						var name = customAuthUser.GetValue<string>("name");

						var extendedPrompt = new List<string>(3);
						if (!String.IsNullOrEmpty(name))
							extendedPrompt.Add("Server name: " + name);
						if (!String.IsNullOrEmpty(instruction))
							extendedPrompt.Add(instruction);
						if (!String.IsNullOrEmpty(prompt))
							extendedPrompt.Add(prompt);
						// If the user supplies no name, instruction or prompt, a default prompt is
						// used so the reply is never empty.
						if (extendedPrompt.Count == 0)
							extendedPrompt.Add("Enter code:");

						// This builds a multi-line reply. With a name, an instruction and a prompt
						// it writes "332-Server name: X", then " instruction", then "332 prompt".
						// With a single entry it writes only "332 Enter code:".
						_replyBuffer.Clear();
						for (var i = 0; i < extendedPrompt.Count - 1; i++)
						{
							if (i == 0)
								_replyBuffer.WriteLine("332-" + extendedPrompt[i]);
							else
								_replyBuffer.WriteLine(" " + extendedPrompt[i]);
						}
						_replyBuffer.WriteLine("332 " + extendedPrompt[extendedPrompt.Count - 1]);
					}
				}

				// If _ftp is in CheckFile state after the steps above, a second factor is still
				// pending. The buffered 332 prompt is sent and login is not completed yet.
				if (_ftp.State == FtpServerState.CheckFile)
				{
					// additional password requested
					await ReplyAsync(_replyBuffer).ConfigureAwait(false);
				}
				else
				{
					// login completed
					_ftp.SetAuthenticated(result.Item1);

					await ReplyMessageAsync("230", message2).ConfigureAwait(false);
				}

				loginSucceeded = true;
			}
			finally
			{
				// An exception from LoginAsync or from a reply leaves loginSucceeded false, so the
				// pending authentication is discarded.
				if (loginSucceeded)
					SetState(_ftp.State == FtpServerState.CheckFile ? FtpState.AdaptivePasswordRequested : FtpState.LoggedIn);
				else
				{
					_ftp.ClearAuthenticationContext();
					SetState(FtpState.Running);
				}
			}
		}

		/// <summary>
		/// ACCT is valid only while _ftp waits in CheckFile for the code requested by PASS.
		/// </summary>
		async Task OnAcctCommandAsync(string code)
		{
			if (_ftp.Authenticated)
			{
				await ReplyAsync("501 Disconnect first to re-login.").ConfigureAwait(false);
				return;
			}

			if (_ftp.State != FtpServerState.CheckFile)
			{
				await ReplyAsync("501 Unable to accept 'ACCT' in the current state. Send 'USER' first.").ConfigureAwait(false);
				return;
			}

			var loginSucceeded = false;

			try
			{
				var pass = await _ftp.KeyboardInteractiveHandler(code).ConfigureAwait(false);

				// Only a true result completes login.
				if (pass == true)
				{
					// login completed
					_ftp.CompleteAuthentication();

					await ReplyMessageAsync("230", _ftp.SuccessMessage).ConfigureAwait(false);

					loginSucceeded = true;
				}
				else
				{
					// login failed

					await ReplyMessageAsync("530", _ftp.RejectionMessage).ConfigureAwait(false);
				}
			}
			finally
			{
				// The session returns to Running either way. After a failed code the pending login
				// is cleared, so the client must start again with USER.
				if (!loginSucceeded)
					_ftp.ClearAuthenticationContext();
				SetState(FtpState.Running);
			}
		}


		private async Task OnSystCommandAsync()
		{
			var systemString = _configuration.SystemString;

			// When no system string is configured, a fixed UNIX-style reply is sent.
			if (String.IsNullOrEmpty(systemString))
				await ReplyAsync("215 UNIX Type: L8").ConfigureAwait(false);
			else
				await ReplyFormatAsync("215 {0}", systemString).ConfigureAwait(false);
		}

		async Task OnOptsCommandAsync(string keyword)
		{
			// The argument is split at the first space. "UTF8 ON" gives opt "UTF8" and val "ON"; a
			// bare "UTF8" gives an empty val.
			int p = keyword.IndexOf(' ');
			string opt, val;
			if (p >= 0)
			{
				opt = keyword.Substring(0, p).ToUpperInvariant();
				val = keyword.Substring(p + 1);
			}
			else
			{
				opt = keyword.ToUpperInvariant();
				val = "";
			}

			switch (opt)
			{
				case "UTF8":
				case "UTF-8":
					// An empty value counts as ON. The encoding applies to both the session
					// settings and the control channel.
					if (StringHelper.EqualsIgnoreCase(val, "ON") || val == "")
					{
						_sessionSettings.FtpEncoding = _control.ControlTransmissionEncoding = Rebex.EncodingTools.UTF8;

						await ReplyAsync("200 Enabled UTF-8 encoding.").ConfigureAwait(false);
					}
					else if (StringHelper.EqualsIgnoreCase(val, "OFF"))
					{
						// OFF falls back to the configured encoding. If that encoding is itself
						// UTF-8, the reply is 202 instead of 200.
						_sessionSettings.FtpEncoding = _control.ControlTransmissionEncoding = _configuration.FtpEncoding;
						if (Rebex.EncodingTools.IsUtf8(_sessionSettings.FtpEncoding))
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
						await ReplyFormatAsync("501 Invalid options for '{0}'.", opt).ConfigureAwait(false);
					}
					break;

				case "MLST":
					// The requested facts are stored for later listings and echoed back in
					// formatted form.
					_userParameters.Facts = MlstFacts.Parse(val);

					await ReplyFormatAsync("200 {0}", MlstFacts.Format(_userParameters.Facts)).ConfigureAwait(false);
					break;

				default:
					// opt is empty when the argument is empty or starts with a space.
					if (opt.Length == 0)
					{
						await ReplyAsync("501 Invalid number of arguments.").ConfigureAwait(false);
					}
					else
					{
						await ReplyFormatAsync("500 'OPTS {0}' not implemented.", opt).ConfigureAwait(false);
					}
					break;
			}
		}

		async Task OnCwdCommandAsync(string path)
		{
			var newPath = PathCombine(_currentPath, path);

			var dir = _shell.GetItem(newPath);
			// Only an existing folder is accepted. Otherwise _currentPath stays unchanged.
			if (dir != null && dir.ItemType == Rebex.IO.ItemType.Folder)
			{
				_currentPath = newPath;
				await ReplyFormatAsync("250 Directory changed to \"{0}\".", PathHelper.Quote(newPath)).ConfigureAwait(false);
			}
			else
			{
				await ReplyAsync("550 No such directory.").ConfigureAwait(false);
			}
		}

		async Task OnCduCommandAsync()
		{
			// The parent path is computed by the user's security context.
			_currentPath = _userSecurityContext.GetParentPath(_currentPath, "..");

			await ReplyFormatAsync("250 Directory changed to \"{0}\".", PathHelper.Quote(_currentPath)).ConfigureAwait(false);
		}

		async Task OnPwdCommandAsync()
		{
			await ReplyFormatAsync("257 \"{0}\" is current directory.", PathHelper.Quote(_currentPath)).ConfigureAwait(false);
		}

		async Task OnMkdCommandAsync(string path)
		{
			var newPath = PathCombine(_currentPath, path);

			try
			{
				_shell.CreateFolder(newPath);

				await ReplyFormatAsync("257 \"{0}\" directory created.", PathHelper.Quote(newPath)).ConfigureAwait(false);
			}
			catch (Rebex.IO.FilesystemException e)
			{
				// Filesystem errors become a 550 reply carrying the exception message. Other
				// exceptions propagate to the caller.
				await ReplyFormatAsync("550 {0}", e.Message).ConfigureAwait(false);
			}
		}
		#endregion
	}
}
