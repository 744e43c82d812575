/*
 * Handles two kinds of control-channel command. The first splits the command line into an
 * upper-cased verb and an argument, then switches on the verb to set a type or structure value and
 * send a numbered reply. The second sets up a passive connection through sqbsk and keeps the
 * resulting objects in fields. When that connection exposes a security handler, it also writes a
 * multi-line description of the certificate into qvady. The finally block always sets the state
 * afterwards, and it also calls alwiz when setup did not finish.
 */
using System;

namespace crric
{
	partial class ucefr
	{
		internal async System.Threading.Tasks.Task ProcessTransferModeCommand(string commandLine)
		{
			// Only the first space splits the line. For example, "TYPE A N" gives the verb "TYPE"
			// and the argument "A N", so the argument keeps its later spaces and its original
			// case.
			var separatorIndex = commandLine.IndexOf(' ');
			string command, argument;

			if (separatorIndex >= 0)
			{
				command = commandLine.Substring(0, separatorIndex).ToUpperInvariant();
				argument = commandLine.Substring(separatorIndex + 1);
			}
			else
			{
				command = commandLine.ToUpperInvariant();
				argument = string.Empty;
			}

			switch (command)
			{
				case "TYPE":
				case "SITE":
				{
					// An empty argument is handled the same way as "A".
					if (sacnx.asrvo(argument, "A") || argument == "")
					{
						// One value is assigned to both alfqp.puhok and afasq.pdnrv, so the two
						// stay equal.
						this.alfqp.puhok = this.afasq.pdnrv = icwes.napwx;
						await this.sylhv("200 Type set to A.").ConfigureAwait(false);
					}
					else if (sacnx.asrvo(argument, "I"))
					{
						// For "I" the value comes from qofjv.sygvc, and icwes.blmzq on that value
						// chooses which reply wording is sent.
						this.alfqp.puhok = this.afasq.pdnrv = this.qofjv.sygvc;
						if (icwes.blmzq(this.alfqp.puhok))
							await this.sylhv("200 Type set to I.").ConfigureAwait(false);
						else
						{
							await this.sylhv("200 Type set to I (Unicode).").ConfigureAwait(false);
						}
					}
					else
					{
						await this.rrkkb("500 Type {0} is not implemented.", command).ConfigureAwait(false);
					}

					break;
				}
				case "STRU":
				{
					this.ydawl.naflq = eyrsi.uvtgg(argument);
					await this.rrkkb("200 Structure {0} accepted.", eyrsi.ykhhw(this.ydawl.naflq)).ConfigureAwait(false);
					break;
				}

				default:
				{
					// A line that is empty, or that starts with a space, leaves the verb empty and
					// reaches this branch.
					if (command.Length == 0)
					{
						await this.sylhv("500 Incorrect syntax.").ConfigureAwait(false);
					}
					else
					{
						await this.rrkkb("500 Command {0} is not implemented.", command).ConfigureAwait(false);
					}

					break;
				}
			}

		}

		private async System.Threading.Tasks.Task EnterPassiveMode(string commandLine)
		{
			if (this.zkogo.nehkh)
			{
				await this.sylhv("530 Only allowed to PASV clients.").ConfigureAwait(false);
			}
			else if (this.zkogo.mrzux != iguzl.oliaf)
			{
				await this.sylhv("425 Features are not supported on IPv6 PASSIVE listener.").ConfigureAwait(false);
			}
			else
			{
				bool succeeded = false;

				try
				{
					// A null connection ends the method early with a 550 reply, using a default
					// text when eachf gave no detail; succeeded stays false, so the finally block
					// still runs.
					var connection = this.sqbsk.eachf(this.uzglx, this.zkogo.lpvoc, commandLine, out var replyDetail);
					if (connection == null)
					{
						replyDetail = replyDetail ?? "No suitable address is available";
						await this.tesqh("550 Cannot allocate passive connection: {0}.", replyDetail).ConfigureAwait(false);
						return;
					}

					// The order matters here: vbvmr needs the gztsg result from uykzc, and relxk
					// and nimvt are then read from those two objects.
					this.gztsg = this.sqbsk.uykzc(this.uzglx, connection);
					this.frvnn = this.sqbsk.vbvmr(this.uzglx, connection, this.gztsg);
					this.relxk = this.frvnn.tyosj();
					this.nimvt = this.gztsg.xidfb();
					replyDetail = replyDetail ?? sacnx.cqtzl("{0}", (object)this.zkogo.lpvoc);

					var secureConnection = (object)connection as xgzkw;
					if (secureConnection != null)
					{
						var securityHandler = secureConnection.phddh();
						if (securityHandler != null)
						{
							this.zkogo.hvdux(connection, securityHandler, replyDetail, secureConnection.fwtpm<string>("Server") ?? "Generic FTP Server");

							var certificatePath = secureConnection.fwtpm<string>("CertificateFilePath");
							var certificateFormat = secureConnection.fwtpm<string>("CertificateFileFormat");
							var subject = secureConnection.fwtpm<string>("FormattedSubject");
							// With a subject and a path but no format, this writes "( Subject:
							// ..." and then ") path". A single entry is written only as ") entry".
							System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>(3);
							if (!string.IsNullOrEmpty(subject))
							{
								lines.Add("Subject: " + subject);
							}

							if (!string.IsNullOrEmpty(certificatePath))
							{
								lines.Add(certificatePath);
							}

							if (!string.IsNullOrEmpty(certificateFormat))
							{
								lines.Add(certificateFormat);
							}

							if (lines.Count == 0)
							{
								lines.Add("(no certificate)");
							}

							this.qvady.fnsar();
							for (int i = 0; i < lines.Count - 1; i++)
							{
								if (i == 0) this.qvady.fruwy("( " + lines[i]);
								else this.qvady.fruwy("  " + lines[i]);
							}

							this.qvady.fruwy(") " + lines[lines.Count - 1]);
						}
					}

					// In this mode the qvady text is sent through iiejt instead of the 227 reply.
					if (this.zkogo.mrzux == iguzl.qhdhb)
					{
						await this.iiejt(this.qvady).ConfigureAwait(false);
					}
					else
					{
						this.zkogo.twfdt(connection);
						await this.tesqh("227 Entering Passive Mode ({0}).", replyDetail).ConfigureAwait(false);
					}

					succeeded = true;
				}
				finally
				{
					// succeeded is false after the early return or after an exception, so alwiz
					// runs and the state goes back to Running.
					if (succeeded)
					{
						this.vidaz(this.zkogo.mrzux == iguzl.qhdhb ? Rebex.Net.Servers.Ftp.FtpState.Proxied : Rebex.Net.Servers.Ftp.FtpState.Running);
					}
					else
					{
						this.zkogo.alwiz();
						this.vidaz(Rebex.Net.Servers.Ftp.FtpState.Running);
					}
				}
			}
		}
	}
}
