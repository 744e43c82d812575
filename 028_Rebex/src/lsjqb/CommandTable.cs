/*
 * Builds, once per process, the tables that map a command name to its CommandDefinition, plus a
 * shared fallback for names found in neither table. The static constructor fills two
 * case-insensitive dictionaries, wraps them read-only and publishes them. ParsedCommand then looks
 * a received name up in one of them and calls the stored handler with the session, the name and
 * the argument. Each handler is a small lambda forwarding to a ckliv method, so several names can
 * share one session method with different fixed arguments.
 */
using Rebex.FileServer;
using Rebex.Net;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace lsjqb
{
	internal static class CommandTable
	{
		/// <summary>
		/// This is the primary table. Keys compare with OrdinalIgnoreCase, so a name sent in any
		/// letter case finds the same entry.
		/// </summary>
		public static readonly ReadOnlyDictionary<string, CommandDefinition> 
			Commands;

		/// <summary>
		/// Consulted instead of Commands when ParsedCommand is created with useAlternateTable set.
		/// Its keys may repeat names from the primary table with a different handler.
		/// </summary>
		public static readonly ReadOnlyDictionary<string, CommandDefinition> 
			AlternateCommands;

		/// <summary>
		/// Shared sentinel for names found in neither table. ParsedCommand.IsUnknown tests for this
		/// exact instance by reference.
		/// </summary>
		public static readonly CommandDefinition Unknown;

		static CommandTable()
		{
			// Add rejects a name that is already present, ignoring case. A duplicate entry here
			// therefore makes the static constructor throw, and CommandTable stays unusable for
			// the rest of the process.
			var commands = new Dictionary<string, CommandDefinition>(StringComparer.OrdinalIgnoreCase);
			// The trailing bools map by position onto requiresLogin and isImmediate, so this
			// command needs login and is immediate. A lone false, as on the next line, only lifts
			// the login requirement.
			Add(commands, cf.cu(571), (session, name, argument) => session.bbmmo(), cf.cu(512), true, true);
			Add(commands, cf.cu(541), (session, name, argument) => session.hegrb(argument), cf.cu(482), false);
			// One session method can serve two commands through a fixed flag: ruqqy gets true here
			// and false further down, and parff, ezgnx and hklgu are paired the same way.
			Add(commands, cf.cu(496), (session, name, argument) => session.ruqqy(name, argument, true), cf.cu(501));
			Add(commands, cf.cu(450), (session, name, argument) => session.vaugn(argument), cf.cu(455), false, false, true);
			Add(commands, cf.cu(475), (session, name, argument) => session.qjtip(), cf.cu(416));
			Add(commands, cf.cu(392), (session, name, argument) => session.ubkan(argument), cf.cu(397), false, false, true);
			Add(commands, cf.cu(365), (session, name, argument) => session.iebkh(argument), cf.cu(370), false);
			Add(commands, cf.cu(336), (session, name, argument) => session.npvxe(argument), cf.cu(340));
			Add(commands, cf.cu(302), (session, name, argument) => session.oargb(argument), cf.cu(307));
			Add(commands, cf.cu(256), (session, name, argument) => session.parff(name, argument, true), cf.cu(261), true, false, true);
			Add(commands, cf.cu(243), (session, name, argument) => session.ezgnx(name, argument, true), cf.cu(248), true, false, true);
			Add(commands, cf.cu(165), (session, name, argument) => session.cnhok(), cf.cu(170), false);
			Add(commands, cf.cu(185), (session, name, argument) => session.jbuyq(argument), cf.cu(190), false, false, true);
			Add(commands, cf.cu(138), (session, name, argument) => session.arnbd(name, argument, buzzf.xvzxm), cf.cu(143));
			Add(commands, cf.cu(76), (session, name, argument) => session.hklgu(argument, false), cf.cu(81));
			Add(commands, cf.cu(1), (session, name, argument) => session.hklgu(argument, true), cf.cu(6));
			Add(commands, cf.cu(2032), (session, name, argument) => session.kwqce(argument), cf.cu(2036));
			Add(commands, cf.cu(1990), (session, name, argument) => session.arnbd(name, argument, buzzf.xvhbv), cf.cu(1995));
			Add(commands, cf.cu(1976), (session, name, argument) => session.ukswn(argument), cf.cu(1981));
			Add(commands, cf.cu(1910), (session, name, argument) => session.rjoag(argument), cf.cu(1915), true, false, true);
			Add(commands, cf.cu(1875), (session, name, argument) => session.arnbd(name, argument, buzzf.mcbvi), cf.cu(1880));
			Add(commands, cf.cu(1850), (session, name, argument) => session.kcphb(), cf.cu(1855), false, true);
			Add(commands, cf.cu(1805), (session, name, argument) => session.kobhg(argument), cf.cu(1810), false, false, true);
			Add(commands, cf.cu(1823), (session, name, argument) => session.wnlfx(argument), cf.cu(1764), false);
			Add(commands, cf.cu(1779), (session, name, argument) => session.parff(name, argument, false), cf.cu(1784), true, false, true);
			Add(commands, cf.cu(1746), (session, name, argument) => session.mgfrj(argument), cf.cu(1751), false, false, true);
			Add(commands, cf.cu(1711), (session, name, argument) => session.ezgnx(name, argument, false), cf.cu(1716), true, false, true);
			Add(commands, cf.cu(1677), (session, name, argument) => session.hivoc(name, argument), cf.cu(1682), false, false, true);
			Add(commands, cf.cu(19496), (session, name, argument) => session.lrcev(), cf.cu(1644));
			// All four flags are given here: no login needed, immediate, argument left untrimmed,
			// and restricted. This is the only restricted entry in the primary table.
			Add(commands, cf.cu(1605), (session, name, argument) => session.raeeq(), cf.cu(1610), false, true, false, true);
			Add(commands, cf.cu(1625), (session, name, argument) => session.ilsws(argument), cf.cu(1630), true, false, true);
			Add(commands, cf.cu(1543), (session, name, argument) => session.nhwnd(argument), cf.cu(1548));
			Add(commands, cf.cu(1563), (session, name, argument) => session.dnrhm(argument), cf.cu(1567));
			Add(commands, cf.cu(1521), (session, name, argument) => session.goaxt(argument), cf.cu(1526));
			Add(commands, cf.cu(1442), (session, name, argument) => session.bcftg(argument), cf.cu(1447));
			Add(commands, cf.cu(1426), (session, name, argument) => session.otbvx(argument), cf.cu(1431), false);
			Add(commands, cf.cu(1384), (session, name, argument) => session.vvtmp(argument), cf.cu(1389));
			Add(commands, cf.cu(1406), (session, name, argument) => session.qvfyv(name, argument), cf.cu(1347), true, true, false, false);
			Add(commands, cf.cu(1316), (session, name, argument) => session.ruqqy(name, argument, false), cf.cu(1321));
			Add(commands, cf.cu(1334), (session, name, argument) => session.cckgy(argument), cf.cu(1339), true, false, true);
			Add(commands, cf.cu(1300), (session, name, argument) => session.gpvou(argument), cf.cu(1305), false);
			Add(commands, cf.cu(1260), (session, name, argument) => session.qkizg(argument), cf.cu(1265), true, false, true);
			Add(commands, cf.cu(19535), (session, name, argument) => session.ghwbo(argument), cf.cu(1231), false);
			Add(commands, cf.cu(1242), (session, name, argument) => session.qjtip(), cf.cu(1247));
			Add(commands, cf.cu(1208), (session, name, argument) => session.npvxe(argument), cf.cu(1213));
			Add(commands, cf.cu(1173), (session, name, argument) => session.kwqce(argument), cf.cu(1178));
			Add(commands, cf.cu(1138), (session, name, argument) => session.lrcev(), cf.cu(1143));
			Add(commands, cf.cu(1103), (session, name, argument) => session.dnrhm(argument), cf.cu(1108));
			// The dictionary is wrapped for read-only access. No other reference to it remains
			// once the constructor ends.
			CommandTable.Commands = new ReadOnlyDictionary<string, CommandDefinition>(commands);
			var alternateCommands = new Dictionary<string, CommandDefinition>(StringComparer.OrdinalIgnoreCase);
			// cf.cu(185) is also a primary key, so under the alternate table that name dispatches
			// to ffpgf instead of jbuyq, with default flags.
			Add(alternateCommands, cf.cu(185), (session, name, argument) => session.ffpgf(argument), cf.cu(1068));
			Add(alternateCommands, cf.cu(1035), (session, name, argument) => session.lmdpt(argument), cf.cu(1040));
			CommandTable.AlternateCommands = new ReadOnlyDictionary<string, CommandDefinition>(alternateCommands);

			// The fallback needs no login, so an unrecognised name reaches brllv even before
			// authentication. brllv receives the name as parsed, which ParsedCommand has already
			// upper-cased.
			CommandTable.Unknown = new CommandDefinition("", (session, name, argument) => session.brllv(name), "", false, false, false, false);
		}

		/// <summary>
		/// Stores the definition under the same string it carries as Name. This lets ParsedCommand
		/// replace the received spelling with the key's spelling.
		/// </summary>
		private static void Add(Dictionary<string, CommandDefinition> table, string name, Func<ckliv, string, string, Task> handler, string description, bool requiresLogin = true, bool isImmediate = false, bool trimsArgument = false, bool isRestricted = false)
		{
			table.Add(name, new CommandDefinition(name, handler, description, requiresLogin, isImmediate, trimsArgument, isRestricted));
		}
	}
}
