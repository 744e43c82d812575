/*
 * Builds two case-insensitive command tables and one standalone entry once, in the static
 * constructor. Each entry pairs a command name with a handler that takes the session, the command
 * name and its argument, and calls one session method. mqfmz holds the top-level commands, xjnbc
 * holds the commands reached through SITE, and afmnd belongs to neither table. Several names share
 * one session method and differ only in a bool or mode value passed to it. Each entry also carries
 * four flags, set by position.
 */
using System;
using System.Collections.Generic;

namespace ityul
{
	internal static class infsj
	{
		/// <summary>
		/// Lets each table line read as name, handler, description and four flags, in the order
		/// requiresLogin, allowedDuringTransfer, isSessionSetting, closesSession. Dictionary.Add
		/// throws ArgumentException when the name is already present, and under the
		/// case-insensitive comparer "cwd" and "CWD" count as the same name. A duplicate line
		/// therefore fails the static constructor, and any later use of infsj throws
		/// TypeInitializationException.
		/// </summary>
		private static void AddCommand(Dictionary<string, iebgl> commands, string name, Func<bjfrq, string, string, yrpio> handler, string description, bool requiresLogin = true, bool allowedDuringTransfer = false, bool isSessionSetting = false, bool closesSession = false)
		{
			commands.Add(name, new iebgl(name, handler, description, requiresLogin, allowedDuringTransfer, isSessionSetting, closesSession));
		}

		/// <summary>
		/// Top-level command table, wrapped from the first dictionary built in the static
		/// constructor.
		/// </summary>
		public static readonly sxfli<string, iebgl> mqfmz;

		/// <summary>
		/// Separate map for SITE subcommands, so HELP can appear here and in mqfmz with different
		/// handlers.
		/// </summary>
		public static readonly sxfli<string, iebgl> xjnbc;

		/// <summary>
		/// Entry outside both tables with an empty name and description and all four flags false.
		/// </summary>
		public static readonly iebgl afmnd;

		static infsj()
		{
			// OrdinalIgnoreCase compares without culture rules and ignores letter case, so a
			// lookup of "noop" finds the NOOP entry.
			Dictionary<string, iebgl> commands = new Dictionary<string, iebgl>(StringComparer.OrdinalIgnoreCase);
			// allowedDuringTransfer is true on only four entries: ABOR, NOOP, QUIT and STAT.
			AddCommand(commands, "ABOR", (session, name, argument) => session.zfwmy(), "Abort current data transfer.", true, true, false, false);
			// requiresLogin is false here, as on USER, PASS, AUTH, FEAT, SYST and the other
			// commands that run before login.
			AddCommand(commands, "ACCT", (session, name, argument) => session.meczo(argument), "User account.", false, false, false, false);
			// APPE and STOR share whifm and differ only in the last argument: true for APPE, false
			// for STOR.
			AddCommand(commands, "APPE", (session, name, argument) => session.whifm(name, argument, true), "Append file.", true, false, false, false);
			// isSessionSetting is true on the commands that change connection or transfer
			// settings, such as AUTH, PBSZ, PROT, TYPE, MODE, REST and the four PORT/PASV forms.
			AddCommand(commands, "AUTH", (session, name, argument) => session.waawl(argument), "Authorize with TLS.", false, false, true, false);
			AddCommand(commands, "CDUP", (session, name, argument) => session.pzbzo(), "Change working directory to its parent.", true, false, false, false);
			AddCommand(commands, "CLNT", (session, name, argument) => session.ofjkc(argument), "Client software identification.", false, false, true, false);
			AddCommand(commands, "CSID", (session, name, argument) => session.ylvfx(argument), "Client/Server identification.", false, false, false, false);
			AddCommand(commands, "CWD", (session, name, argument) => session.vuuvc(argument), "Change working directory.", true, false, false, false);
			AddCommand(commands, "DELE", (session, name, argument) => session.vczww(argument), "Delete file.", true, false, false, false);
			// EPSV and PASV share zxitk, and EPRT and PORT share gccmy. The extended forms pass
			// true, and both pairs also forward the command name.
			AddCommand(commands, "EPSV", (session, name, argument) => session.zxitk(name, argument, true), "Extended passive mode of transfer (for IPv6).", true, false, true, false);
			AddCommand(commands, "EPRT", (session, name, argument) => session.gccmy(name, argument, true), "Extended active mode of transfer (for IPv6).", true, false, true, false);
			AddCommand(commands, "FEAT", (session, name, argument) => session.wkbts(), "List features.", false, false, false, false);
			AddCommand(commands, "HELP", (session, name, argument) => session.jpyxw(argument), "Print help.", false, false, true, false);
			// LIST, MLSD and NLST all call bfiwr. Only the hoyuz value differs, and it selects the
			// listing format.
			AddCommand(commands, "LIST", (session, name, argument) => session.bfiwr(name, argument, hoyuz.lriyg), "List directory or single file (reports server's local time).", true, false, false, false);
			// MDTM and MFMT share awaoh: false for MDTM, true for MFMT.
			AddCommand(commands, "MDTM", (session, name, argument) => session.awaoh(argument, false), "Get or set the last modification time (in UTC).", true, false, false, false);
			AddCommand(commands, "MFMT", (session, name, argument) => session.awaoh(argument, true), "Sets the last modification time (in UTC).", true, false, false, false);
			AddCommand(commands, "MKD", (session, name, argument) => session.pyora(argument), "Create directory.", true, false, false, false);
			AddCommand(commands, "MLSD", (session, name, argument) => session.bfiwr(name, argument, hoyuz.uhfdr), "List directory in machine-processing format.", true, false, false, false);
			AddCommand(commands, "MLST", (session, name, argument) => session.oemez(argument), "Get info about single item in machine-processing format.", true, false, false, false);
			AddCommand(commands, "MODE", (session, name, argument) => session.mqsaw(argument), "Set data transfer mode.", true, false, true, false);
			AddCommand(commands, "NLST", (session, name, argument) => session.bfiwr(name, argument, hoyuz.lqycc), "List directory (item names only).", true, false, false, false);
			AddCommand(commands, "NOOP", (session, name, argument) => session.vnsak(), "No operation.", false, true, false, false);
			AddCommand(commands, "OPTS", (session, name, argument) => session.rxnmj(argument), "Set options.", false, false, true, false);
			AddCommand(commands, "PASS", (session, name, argument) => session.ooqyj(argument), "User password.", false, false, false, false);
			AddCommand(commands, "PASV", (session, name, argument) => session.zxitk(name, argument, false), "Passive mode of transfer.", true, false, true, false);
			AddCommand(commands, "PBSZ", (session, name, argument) => session.ukduo(argument), "Protection buffer size.", false, false, true, false);
			AddCommand(commands, "PORT", (session, name, argument) => session.gccmy(name, argument, false), "Active mode of transfer.", true, false, true, false);
			AddCommand(commands, "PROT", (session, name, argument) => session.hmnwx(name, argument), "Data transfer protection.", false, false, true, false);
			AddCommand(commands, "PWD", (session, name, argument) => session.ttdud(), "Print working directory.", true, false, false, false);
			// QUIT is the only entry with closesSession true. It also needs no login and is
			// allowed during a transfer.
			AddCommand(commands, "QUIT", (session, name, argument) => session.lvafe(), "Close session.", false, true, false, true);
			AddCommand(commands, "REST", (session, name, argument) => session.dupxf(argument), "Restart transfer from specific position.", true, false, true, false);
			AddCommand(commands, "RETR", (session, name, argument) => session.ucdlr(argument), "Download file.", true, false, false, false);
			AddCommand(commands, "RMD", (session, name, argument) => session.lcocq(argument), "Delete directory.", true, false, false, false);
			AddCommand(commands, "RNFR", (session, name, argument) => session.mokru(argument), "Rename from (first part of rename process).", true, false, false, false);
			AddCommand(commands, "RNTO", (session, name, argument) => session.pzgib(argument), "Rename to (second part of rename process).", true, false, false, false);
			// SITE itself needs no login, but both entries in xjnbc set requiresLogin to true.
			AddCommand(commands, "SITE", (session, name, argument) => session.nnsur(argument), "Custom commands.", false, false, false, false);
			AddCommand(commands, "SIZE", (session, name, argument) => session.fnwmq(argument), "Get file length.", true, false, false, false);
			AddCommand(commands, "STAT", (session, name, argument) => session.utxpo(name, argument), "Print server or transfer status.", true, true, false, false);
			AddCommand(commands, "STOR", (session, name, argument) => session.whifm(name, argument, false), "Upload file.", true, false, false, false);
			AddCommand(commands, "STRU", (session, name, argument) => session.zjtje(argument), "Set file structure mode.", true, false, true, false);
			AddCommand(commands, "SYST", (session, name, argument) => session.rlfjk(argument), "Print system info.", false, false, false, false);
			AddCommand(commands, "TYPE", (session, name, argument) => session.feqbj(argument), "Set data representation type.", true, false, true, false);
			AddCommand(commands, "USER", (session, name, argument) => session.radhs(argument), "User name.", false, false, false, false);
			// The X-prefixed aliases call the same session methods with the same flags as CDUP,
			// CWD, MKD, PWD and RMD.
			AddCommand(commands, "XCUP", (session, name, argument) => session.pzbzo(), "Legacy alias for 'CDUP'.", true, false, false, false);
			AddCommand(commands, "XCWD", (session, name, argument) => session.vuuvc(argument), "Legacy alias for 'CWD'.", true, false, false, false);
			AddCommand(commands, "XMKD", (session, name, argument) => session.pyora(argument), "Legacy alias for 'MKD'.", true, false, false, false);
			AddCommand(commands, "XPWD", (session, name, argument) => session.ttdud(), "Legacy alias for 'PWD'.", true, false, false, false);
			AddCommand(commands, "XRMD", (session, name, argument) => session.lcocq(argument), "Legacy alias for 'RMD'.", true, false, false, false);
			// Wrapped only after every Add has succeeded, so a duplicate name stops the
			// constructor before this field is set.
			mqfmz = new sxfli<string, iebgl>(commands);

			Dictionary<string, iebgl> siteCommands = new Dictionary<string, iebgl>(StringComparer.OrdinalIgnoreCase);
			AddCommand(siteCommands, "HELP", (session, name, argument) => session.rwiwx(argument), "Print supported SITE commands.", true, false, false, false);
			AddCommand(siteCommands, "PSWD", (session, name, argument) => session.idgmu(argument), "Change user's password (usage: PSWD <old_password> <new_password>).", true, false, false, false);
			xjnbc = new sxfli<string, iebgl>(siteCommands);

			// Unlike the table handlers, which pass the argument, this handler passes the command
			// name it was called with to eqqim.
			afmnd = new iebgl("", (session, name, argument) => session.eqqim(name), "", false, false, false, false);
		}
	}
}
