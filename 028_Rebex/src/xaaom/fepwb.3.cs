/*
 * Implements five FTP control commands on one session object. CSID and CLNT store a non-empty
 * argument in rdrii. CDUP moves the working path up one level. AUTH switches the control channel
 * to TLS. ACCT passes an account to szrdn.lscdg after USER. ABOR tears down the data connection.
 * Each handler replies through the instance's reply helpers and changes the instance's own fields.
 */
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Net.Servers.Ftp;
using System;
using System.Threading.Tasks;

namespace xaaom
{
	internal partial class fepwb : luupa, IAsyncDisposable, vicog, jshik
	{
		private async Task ProcessCsid(string argument)
		{
			// CSID trims before the empty check, but CLNT does not, so a whitespace-only CLNT
			// argument still overwrites rdrii.
			argument = argument.Trim();
			if (argument.Length > 0)
			{
				this.rdrii = argument;
			}
			// Name, version and case flag are sent only while szrdn.aevvt is set; otherwise the
			// fixed reply rzplk is sent.
			if (this.szrdn.aevvt)
			{
				string text = ((this.bpiec.pksqb != null) ? this.bpiec.pksqb : "RebexFTP");
				string text2 = ((this.bpiec.mucsn != null) ? this.bpiec.mucsn : jwhzr.grpia().sbhnv());
				// The case flag is written as '1' or '0', taken from uclwl.xweuk.
				char c = (this.uclwl.xweuk ? '1' : '0');
				await this.lcxhl("200 Name={0}; Version={1}; CaseSensitive={2};", new object[] { text, text2, c }).ConfigureAwait(false);
			}
			else
			{
				await this.fzmbp(rzplk).ConfigureAwait(false);
			}
		}

		private async Task ProcessClnt(string argument)
		{
			if (argument.Length > 0)
			{
				this.rdrii = argument;
			}
			await this.fzmbp("200 CLNT OK.").ConfigureAwait(false);
		}

		private async Task ProcessCdup()
		{
			// uclwl.vbxxp resolves ".." against the current path, and cawtw.kosyr formats the
			// result for the 250 reply.
			this.jxgib = this.uclwl.vbxxp(this.jxgib, "..");
			await this.bspsh("250 Directory changed to \"{0}\".", new object[] { cawtw.kosyr(this.jxgib) }).ConfigureAwait(false);
		}

		private async Task ProcessAuth(string mechanism)
		{
			// Checks run in this order: protection disabled or implicit SSL gives otcpq, then 534,
			// then 503, then 550 when uugdn is empty.
			if (this.nostj == FtpProtection.Disabled)
			{
				await this.fzmbp(otcpq).ConfigureAwait(false);
			}
			else if (qugru.piiyd(mechanism, "TLS") || qugru.piiyd(mechanism, "SSL"))
			{
				if (this.viedy == SslMode.Implicit)
				{
					await this.fzmbp(otcpq).ConfigureAwait(false);
				}
				else if (this.ygyim.rajiy)
				{
					await this.fzmbp("534 TLS already negotiated.").ConfigureAwait(false);
				}
				else if (this.szrdn.aevvt)
				{
					await this.fzmbp("503 Unable to negotiate TLS when already authenticated.").ConfigureAwait(false);
				}
				else if (this.uugdn.Length == 0)
				{
					this.lhuet("Unable to negotiate FTP over TLS (no server certificate).");
					await this.fzmbp("550 Unable to negotiate secure channel.").ConfigureAwait(false);
				}
				else
				{
					// The 234 reply is awaited before tntxk is called.
					await this.fzmbp("234 Switching to TLS.").ConfigureAwait(false);
					await this.tntxk().ConfigureAwait(false);
				}
			}
			else
			{
				await this.fzmbp("504 Authentication mechanism not supported.").ConfigureAwait(false);
			}
		}

		private async Task ProcessAcct(string account)
		{
			if (this.szrdn.aevvt)
			{
				await this.fzmbp("501 Disconnect first to re-login.").ConfigureAwait(false);
			}
			else if (this.szrdn.dynwz != cnoji.tbrxo)
			{
				await this.fzmbp("501 Unable to accept 'ACCT' in the current state. Send 'USER' first.").ConfigureAwait(false);
			}
			else
			{
				// If lscdg or prcfb throws before the flag is set, finally still calls sghvb, and
				// pvhnm(FtpState.Running) always runs.
				bool authenticated = false;
				try
				{
					bool? flag = await this.szrdn.lscdg(account).ConfigureAwait(false);
					// A null result from lscdg counts as a failed login.
					if (flag.GetValueOrDefault())
					{
						this.szrdn.rdpzn();
						await this.prcfb("230", this.szrdn.wifxd).ConfigureAwait(false);
						authenticated = true;
					}
					else
					{
						await this.prcfb("530", this.szrdn.hweep).ConfigureAwait(false);
					}
				}
				finally
				{
					if (!authenticated)
					{
						this.szrdn.sghvb();
					}
					this.pvhnm(FtpState.Running);
				}
			}
		}

		private async Task ProcessAbor()
		{
			try
			{
				if (this.iioau.qracj == null && this.iioau.cixes == null)
				{
					await this.fzmbp("226 Nothing to abort.").ConfigureAwait(false);
				}
				else
				{
					// This is read before the three teardown calls, and it chooses between reply
					// xobak and "226 ABOR OK.".
					bool transferActive = this.iioau.qracj != null;
					this.wmmeu("Aborting data connection.");
					await this.uzfnh(false).ConfigureAwait(false);
					await this.wgmnz(false).ConfigureAwait(false);
					await this.podvp(false).ConfigureAwait(false);
					if (transferActive)
					{
						await this.bjwvo(xobak).ConfigureAwait(false);
					}
					else
					{
						await this.fzmbp("226 ABOR OK.").ConfigureAwait(false);
					}
				}
			}
			finally
			{
				// uasvp runs after every path, including "Nothing to abort" and exceptions.
				await this.uasvp().ConfigureAwait(false);
			}
		}
	}
}
