/*
 * Builds, once per process, two fixed case-insensitive tables that map a command word to a pjyqa
 * entry, plus one fallback entry for words found in neither. The ugbvh constructor splits an input
 * line at its first space. It looks the first word up in riict, or in fncko when built in extended
 * mode, and falls back to ingsd on a miss. ugbvh.meris then calls the entry's handler with a vwaoq
 * session, the resolved name and the argument text. Each handler only forwards to one vwaoq
 * method, so the tables hold nothing beyond what the static constructor puts in them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace grcdc
{
	// Statická třída sloužící jako slovník obsahující názvy příkajů
	internal static class evzdw
	{
		/// <summary>
		/// Main lookup table, consulted by ugbvh when its extended argument is false; the read-only
		/// wrapper offers no way to add or remove entries later.
		/// </summary>
		public static readonly ReadOnlyDictionary<String, pjyqa> riict;
		/// <summary>
		/// Consulted instead of riict when ugbvh is built with extended set, so a word present only
		/// in riict resolves to ingsd in extended mode.
		/// </summary>
		public static readonly ReadOnlyDictionary<String, pjyqa> fncko;
		/// <summary>
		/// Fallback entry that ugbvh assigns to any unrecognised word; ugbvh.mbkee detects it by
		/// reference comparison, so it must remain this single shared instance.
		/// </summary>
		public static readonly pjyqa ingsd;

		/// <summary>
		/// Runs once, before the first access to any of the three fields; if any AddCommand call
		/// throws, the type fails to initialise and every later use of evzdw fails too.
		/// </summary>
		static evzdw()
		{
			// OrdinalIgnoreCase makes lookups ignore letter case, so two names differing only in
			// case count as the same key, and Dictionary.Add rejects the second.
			Dictionary<String, pjyqa> commands = new ( StringComparer.OrdinalIgnoreCase );
			// The trailing Booleans map in order to primary, secondary, trim and extra; any left
			// out take AddCommand's defaults of true, false, false, false. This entry sets both
			// primary and secondary.
			AddCommand ( commands, cf.cu ( 15067 ), ( session, name, arguments ) => session.gwuda (), cf.cu ( 15078 ), true, true, false, false );
			// All four flags are false here, including primary, which otherwise defaults to true.
			AddCommand ( commands, cf.cu ( 15097 ), ( session, name, arguments ) => session.ecpsk ( arguments ), cf.cu ( 14980 ), false, false, false, false );
			// rojbn, tgeni, alrpq, vvnmr and zptys each back two or three entries that differ only
			// in the constant passed along; the name argument tells the handler which entry
			// matched.
			AddCommand ( commands, cf.cu ( 14998 ), ( session, name, arguments ) => session.rojbn ( name, arguments, true ), cf.cu ( 14993 ) );
			// With trim true, ugbvh strips leading and trailing white space from non-empty
			// argument text; other entries get everything after the first space unchanged, extra
			// spaces included.
			AddCommand ( commands, cf.cu ( 15012 ), ( session, name, arguments ) => session.yabkj ( arguments ), cf.cu ( 15023 ), false, false, true );
			// dioqo is registered again under a second name further down; ripcb, jqjwc, zufom and
			// kiqdl are likewise reachable through two names each.
			AddCommand ( commands, cf.cu ( 15035 ), ( session, name, arguments ) => session.dioqo (), cf.cu ( 14918 ) );
			AddCommand ( commands, cf.cu ( 14958 ), ( session, name, arguments ) => session.anfcg ( arguments ), cf.cu ( 14953 ), false, false, true );
			AddCommand ( commands, cf.cu ( 14857 ), ( session, name, arguments ) => session.hzqvq ( arguments ), cf.cu ( 14868 ), false, false, false );
			AddCommand ( commands, cf.cu ( 14902 ), ( session, name, arguments ) => session.ripcb ( arguments ), cf.cu ( 14898 ) );
			AddCommand ( commands, cf.cu ( 15304 ), ( session, name, arguments ) => session.nxtwd ( arguments ), cf.cu ( 15315 ) );
			AddCommand ( commands, cf.cu ( 15334 ), ( session, name, arguments ) => session.tgeni ( name, arguments, true ), cf.cu ( 15329 ), true, false, true );
			AddCommand ( commands, cf.cu ( 15251 ), ( session, name, arguments ) => session.alrpq ( name, arguments, true ), cf.cu ( 15262 ), true, false, true );
			AddCommand ( commands, cf.cu ( 15169 ), ( session, name, arguments ) => session.xpbzh (), cf.cu ( 15180 ), false, false, false );
			AddCommand ( commands, cf.cu ( 15197 ), ( session, name, arguments ) => session.ufsff ( arguments ), cf.cu ( 15192 ), false, false, true );
			// One zptys method serves three entries, told apart by the jyade value: nhshn here,
			// pkqea and mkaev below.
			AddCommand ( commands, cf.cu ( 15212 ), ( session, name, arguments ) => session.zptys ( name, arguments, jyade.nhshn ), cf.cu ( 15223 ) );
			AddCommand ( commands, cf.cu ( 15146 ), ( session, name, arguments ) => session.vvnmr ( arguments, false ), cf.cu ( 15157 ) );
			AddCommand ( commands, cf.cu ( 15589 ), ( session, name, arguments ) => session.vvnmr ( arguments, true ), cf.cu ( 15584 ) );
			AddCommand ( commands, cf.cu ( 15510 ), ( session, name, arguments ) => session.jqjwc ( arguments ), cf.cu ( 15506 ) );
			AddCommand ( commands, cf.cu ( 15520 ), ( session, name, arguments ) => session.zptys ( name, arguments, jyade.pkqea ), cf.cu ( 15531 ) );
			AddCommand ( commands, cf.cu ( 15454 ), ( session, name, arguments ) => session.rtgds ( arguments ), cf.cu ( 15449 ) );
			AddCommand ( commands, cf.cu ( 15376 ), ( session, name, arguments ) => session.ltqts ( arguments ), cf.cu ( 15387 ), true, false, true );
			AddCommand ( commands, cf.cu ( 15411 ), ( session, name, arguments ) => session.zptys ( name, arguments, jyade.mkaev ), cf.cu ( 15422 ) );
			// Setting only secondary leaves primary at its default true.
			AddCommand ( commands, cf.cu ( 15836 ), ( session, name, arguments ) => session.rozec (), cf.cu ( 15847 ), false, true );
			AddCommand ( commands, cf.cu ( 15849 ), ( session, name, arguments ) => session.xxolz ( arguments ), cf.cu ( 15860 ), false, false, true );
			AddCommand ( commands, cf.cu ( 15751 ), ( session, name, arguments ) => session.ldcnr ( arguments ), cf.cu ( 15746 ), false, false, false, false );
			AddCommand ( commands, cf.cu ( 15763 ), ( session, name, arguments ) => session.tgeni ( name, arguments, false ), cf.cu ( 15774 ), true, false, true );
			AddCommand ( commands, cf.cu ( 15796 ), ( session, name, arguments ) => session.aaxum ( arguments ), cf.cu ( 15807 ), false, false, true );
			AddCommand ( commands, cf.cu ( 15703 ), ( session, name, arguments ) => session.alrpq ( name, arguments, false ), cf.cu ( 15698 ), true, false, true );
			AddCommand ( commands, cf.cu ( 15721 ), ( session, name, arguments ) => session.qsmrg ( name, arguments ), cf.cu ( 15732 ), false, false, true );
			AddCommand ( commands, cf.cu ( 26830 ), ( session, name, arguments ) => session.zufom (), cf.cu ( 15626 ) );
			// secondary and extra are set while primary is turned off.
			AddCommand ( commands, cf.cu ( 15649 ), ( session, name, arguments ) => session.mibhr (), cf.cu ( 15660 ), false, true, false, true );
			AddCommand ( commands, cf.cu ( 15677 ), ( session, name, arguments ) => session.lguwe ( arguments ), cf.cu ( 15672 ), true, false, true );
			AddCommand ( commands, cf.cu ( 16111 ), ( session, name, arguments ) => session.jfeja ( arguments ), cf.cu ( 16106 ) );
			AddCommand ( commands, cf.cu ( 16123 ), ( session, name, arguments ) => session.kiqdl ( arguments ), cf.cu ( 16007 ) );
			AddCommand ( commands, cf.cu ( 16021 ), ( session, name, arguments ) => session.jemia ( arguments ), cf.cu ( 16016 ) );
			AddCommand ( commands, cf.cu ( 15940 ), ( session, name, arguments ) => session.ibjoh ( arguments ), cf.cu ( 15951 ) );
			AddCommand ( commands, cf.cu ( 15988 ), ( session, name, arguments ) => session.ieucp ( arguments ), cf.cu ( 15999 ), false, false, false, false );
			AddCommand ( commands, cf.cu ( 15886 ), ( session, name, arguments ) => session.ruktp ( arguments ), cf.cu ( 15881 ) );
			AddCommand ( commands, cf.cu ( 15896 ), ( session, name, arguments ) => session.vhmwk ( name, arguments ), cf.cu ( 15907 ), true, true );
			AddCommand ( commands, cf.cu ( 16322 ), ( session, name, arguments ) => session.rojbn ( name, arguments, false ), cf.cu ( 16333 ) );
			AddCommand ( commands, cf.cu ( 16336 ), ( session, name, arguments ) => session.orned ( arguments ), cf.cu ( 16347 ), true, false, true );
			AddCommand ( commands, cf.cu ( 16370 ), ( session, name, arguments ) => session.jgoaw ( arguments ), cf.cu ( 16381 ), false, false, false, false );
			AddCommand ( commands, cf.cu ( 16266 ), ( session, name, arguments ) => session.xuygq ( arguments ), cf.cu ( 16277 ), true, false, true );
			AddCommand ( commands, cf.cu ( 30519 ), ( session, name, arguments ) => session.qsmml ( arguments ), cf.cu ( 16311 ), false, false, false, false );
			AddCommand ( commands, cf.cu ( 16316 ), ( session, name, arguments ) => session.dioqo (), cf.cu ( 16199 ) );
			AddCommand ( commands, cf.cu ( 16222 ), ( session, name, arguments ) => session.ripcb ( arguments ), cf.cu ( 16217 ) );
			AddCommand ( commands, cf.cu ( 16241 ), ( session, name, arguments ) => session.jqjwc ( arguments ), cf.cu ( 16252 ) );
			AddCommand ( commands, cf.cu ( 16148 ), ( session, name, arguments ) => session.zufom (), cf.cu ( 16159 ) );
			AddCommand ( commands, cf.cu ( 16183 ), ( session, name, arguments ) => session.kiqdl ( arguments ), cf.cu ( 16178 ) );
			// The builder dictionary is not referenced after this, so the read-only view is the
			// only way to reach these entries.
			riict = new ReadOnlyDictionary<String, pjyqa> ( commands );

			// Separate table for extended mode, using the same case-insensitive comparer.
			Dictionary<String, pjyqa> extendedCommands = new ( StringComparer.OrdinalIgnoreCase );
			// Reuses the key of the riict entry that calls ufsff but maps it to wxuqd, so the same
			// word runs a different method depending on which table ugbvh consults.
			AddCommand ( extendedCommands, cf.cu ( 15197 ), ( session, name, arguments ) => session.wxuqd ( arguments ), cf.cu ( 12490 ) );
			AddCommand ( extendedCommands, cf.cu ( 12523 ), ( session, name, arguments ) => session.cksfd ( arguments ), cf.cu ( 12534 ) );
			fncko = new ReadOnlyDictionary<String, pjyqa> ( extendedCommands );

			// Kept out of both tables, so no typed word can match it directly. On a miss ugbvh
			// passes its own upper-cased copy of the unknown word to owlvh, so this entry's empty
			// name is never read on that path. Trim stays false, so arguments reach owlvh
			// untrimmed.
			ingsd = new pjyqa ( "", ( session, name, arguments ) => session.owlvh ( name ), "", false );
		}

		/// <summary>
		/// Stores the name both as the key and inside the entry. After a case-insensitive match,
		/// ugbvh replaces the typed spelling with the stored aexsv, so the key and aexsv must stay
		/// equal.
		/// </summary>
		private static void AddCommand ( Dictionary<String, pjyqa> dictionary, String name, Func<vwaoq, String, String, Task> handler, String description, Boolean primary = true, Boolean secondary = false, Boolean trim = false, Boolean extra = false )
		{
			// Add throws on a duplicate key instead of overwriting, so a repeated name fails type
			// initialisation rather than silently replacing an earlier handler.
			dictionary.Add ( name, new pjyqa ( name, handler, description, primary, secondary, trim, extra ) );
		}
	}
}
