/*
 * Handles FTP control-channel commands for one session: login by user name, client identification,
 * help listings, SITE dispatch and password change. Each handler builds a reply and awaits it
 * through tmirz.zamqo. Login state lives in sqfbm. CLNT-style info and password change need it
 * set, while a repeated USER is refused once it is. A completed login stores afohq, chcfa, urtbj
 * and eywfh, and ClientInfoCommand later reads urtbj from them.
 */
using System;
using Rebex;
using Rebex.Net.Servers;
#pragma warning disable CS1591

namespace ityul
{
	internal partial class bjfrq : sujzw, acjei, nmgda, guldy
	{
		// -------------------
		// core commands
		// -------------------

		private async yrpio UserCommand(string userName)
		{
			// already logged in
			if (sqfbm.knswg)
			{
				await tmirz.zamqo(wdxvr("503 Disconnect to login again."), false);
				return;
			}

			// This check runs before the empty-name check, so an empty name still gets the louod
			// reply when it applies.
			if (gdiaf == 0 && !mukio.bzihn)
			{
				await tmirz.zamqo(wdxvr(louod), false);
				return;
			}

			// USER not specified
			if (string.IsNullOrEmpty(userName))
			{
				await tmirz.zamqo(wdxvr("501 User name not specified."), false);
				return;
			}

			// logged in
			bool isLoginComplete = false;
			// The finally block sets the session state even if ymuij throws. In that case
			// isLoginComplete is still false, so the user is logged out and the state returns to
			// Running.
			try
			{
				var loginResult = await tmirz.ymuij(cmxsy.lcehk(aekgp, userName), false);
				if (loginResult.bggww)
				{
					ServerUser user = loginResult.gswbq;
					string what = loginResult.zgwaj;

					// A successful result with a null user means a password step follows, so only
					// the name is recorded and 331 is sent. A non-null user is logged in at once
					// with 230.
					if (user == null)
					{
						sqfbm.rlikw(userName);
						await tmirz.zamqo(cdjqw("331", what ?? $"Password required for '{userName}'."), false);
					}
					else
					{
						sqfbm.exost(user);
						// The order matters: chcfa is built from afohq, urtbj comes from chcfa,
						// and eywfh comes from afohq.
						afohq = cmxsy.stzuz(aekgp, user);
						chcfa = cmxsy.yemve(aekgp, user, afohq);
						urtbj = chcfa.qtkwg();
						eywfh = afohq.axonr();
						await tmirz.zamqo(cdjqw("230", what ?? $"User '{userName}' logged in."), false);
					}
					// Both the 331 and 230 paths count as complete. Finally picks the
					// explicit-encryption state when sqfbm.ewejb equals ygdpu.bjncf.
					isLoginComplete = true;
				}
				else
				{
					string what = loginResult.zgwaj;
					await tmirz.zamqo(cdjqw("530", what ?? "Authentication rejected"), false);
					isLoginComplete = false;
				}
			}
			finally
			{
				if (isLoginComplete)
					pskue(sqfbm.ewejb == ygdpu.bjncf ? Rebex.Net.Servers.Ftp.FtpState.CommandConnectedRequestedExplicitEncryption : Rebex.Net.Servers.Ftp.FtpState.CommandConnected);
				else
				{
					sqfbm.tbahc(); // Logout the user that failed the authentication
					pskue(Rebex.Net.Servers.Ftp.FtpState.Running);
				}
			}
		}

		private async yrpio ClientCommand(string clientName)
		{
			// An empty name leaves iuxlk unchanged, but 200 is still sent.
			if (clientName.Length > 0)
				iuxlk = clientName;
			await tmirz.zamqo(wdxvr("200 CLNT OK."), false);
		}

		private async yrpio ClientInfoCommand(string clientInfo)
		{
			// The trimmed info is stored before the login check, so it is kept even when the omfqs
			// reply is sent.
			clientInfo = clientInfo.Trim();
			if (clientInfo.Length > 0)
				iuxlk = clientInfo;
			if (!sqfbm.knswg)
			{
				await tmirz.zamqo(wdxvr(omfqs), false);
				return;
			}

			string serverName = zefjk.fticv ?? "MyFTP";
			// With both settings null, the reply reads "Name=MyFTP; Version=" followed by the
			// version that ivgst provides.
			string serverVersion = zefjk.lbgfp ?? ivgst.exqiz().oipig();

			char caseSensitive = urtbj.eyjii ? '1' : '0';

			await tmirz.zamqo(dufcr("200 Name={0}; Version={1}; CaseSensitive={2};", serverName, serverVersion, caseSensitive), false);
		}

		// -------------------
		// custom commands
		// -------------------

		private async yrpio HelpCommand(string commandName)
		{
			jlerg.lmnwb();
			if (kgqsw.kflyr(commandName))
			{
				jlerg.ukcso("214-Supported commands:");

				foreach (var entry in infsj.mqfmz)
				{
					// PadRight(4) turns "CWD" into "CWD " so descriptions line up. Longer keys are
					// not cut.
					jlerg.ukcso($" {entry.Key.PadRight(4)} - {entry.Value.clawh}");
				}

				jlerg.ukcso("214 End.");
			}
			else
			{
				var command = new essjb(commandName.Trim(), false);
				// A false iefmn means the command is known, so its description is sent as a single
				// 214 line.
				if (!command.iefmn)
					jlerg.bmjqp("214 '{0}' - {1}", command.utknk, command.vmbzr);
				else
					jlerg.vhohg("502 Command '{0}' not implemented.", command);
			}

			await tmirz.zamqo(szevj(jlerg), false);
		}

		private async yrpio SiteHelpCommand(string commandName)
		{
			if (!kgqsw.kflyr(commandName))
			{
				var command = new essjb(commandName, true);
				if (command.iefmn)
					await tmirz.zamqo(eheoh("502 SITE command '{0}' not implemented.", command.utknk), false);
				else
					await tmirz.zamqo(kiaaf("214 '{0}' - {1}", command.utknk, command.vmbzr), false);
				return;
			}

			jlerg.lmnwb();
			jlerg.ukcso("214-Supported SITE commands:");

			foreach (var entry in infsj.xjnbc)
			{
				jlerg.ukcso($" {entry.Key.PadRight(4)} - {entry.Value.clawh}");
			}

			jlerg.ukcso("214 End.");

			await tmirz.zamqo(szevj(jlerg), false);
		}

		private async yrpio SiteCommand(string argument)
		{
			var command = new essjb(argument, true);

			// A custom handler runs before the built-in commands. If it throws, the error is
			// logged and the mjnlq reply is sent.
			var handler = zefjk.yathr;
			if (handler != null)
			{
				var siteArgs = new wcpso(aekgp, command.utknk, command.ygyir);
				try
				{
					yrpio pending = handler(siteArgs);
					if (pending != null)
						await tmirz.zamqo(pending, false);
				}
				catch (Exception ex)
				{
					tgynr(LogLevel.Error, "An error occurred in custom SITE handler: {0}", ex, false);
					await tmirz.zamqo(wdxvr(mjnlq), false);
					return;
				}

				// A nonzero rryff ends processing with that code. For example, 200 with a null
				// hcnkx sends "200 End.". Zero falls through to the built-in handling.
				if (siteArgs.rryff != 0)
				{
					await tmirz.zamqo(kiaaf("{0} {1}", siteArgs.rryff, siteArgs.hcnkx ?? "End."), false);
					return;
				}
			}

			if (!command.iefmn)
			{
				await tmirz.zamqo(command.btrmi(this), false);
				return;
			}

			if (kgqsw.kflyr(argument))
			{
				await tmirz.zamqo(rwiwx(argument), false);
				return;
			}

			await tmirz.zamqo(eheoh("502 SITE command '{0}' not implemented.", command.utknk), false);
		}

		private async yrpio PasswordCommand(string arguments)
		{
			if (!sqfbm.knswg)
			{
				await tmirz.zamqo(wdxvr(omfqs), false);
				return;
			}
			// The arguments are split on single spaces, so "old new" passes, while a double space
			// or a password containing a space gives more than two parts and a 501 reply.
			string[] passwords = arguments.Split(' ');
			if (passwords.Length != 2)
			{
				await tmirz.zamqo(wdxvr("501 Invalid arguments. Usage: PSWD <SP> <old_password> <SP> <new_password>"), false);
				return;
			}

			var changeResult = await tmirz.ymuij(cmxsy.tapyg(aekgp, sqfbm.hoflp, passwords[0], passwords[1]), false);

			bool success = changeResult.jeewg;
			string message = changeResult.vedgm;

			// When the result carries no message, a default naming the user hoflp is used for both
			// 200 and 550.
			if (success)
			{
				message = message ?? $"Password changed for '{sqfbm.hoflp}'.";
				await tmirz.zamqo(cdjqw("200", message), false);
			}
			else
			{
				message = message ?? $"Cannot change password for '{sqfbm.hoflp}'.";
				await tmirz.zamqo(cdjqw("550", message), false);
			}
		}
	}
}
