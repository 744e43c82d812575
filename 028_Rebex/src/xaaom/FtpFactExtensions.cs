using Rebex.Net.Servers.Ftp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace xaaom
{
	static class FtpFactExtensions
	{
		/// <summary>
		/// Basic facts (all but the Win32 attributes).
		/// </summary>
		public static readonly fcpfi BasicFacts = fcpfi.jcvtn | fcpfi.uybgo | fcpfi.zhlht | fcpfi.dctnk;

		/// <summary>
		/// All available facts and their order in which they appear in output.
		/// </summary>
		public static readonly fcpfi[] OrderedFacts = { fcpfi.jcvtn, fcpfi.uybgo, fcpfi.zhlht, fcpfi.dctnk, fcpfi.jfsdy };

		/// <summary>
		/// All available facts (case insensitive).
		/// </summary>
		private static readonly Dictionary<string, fcpfi> FactsByName = new Dictionary<string, fcpfi>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Type", fcpfi.jcvtn },
			{ "Modify", fcpfi.uybgo },
			{ "Create", fcpfi.zhlht },
			{ "Win32.ea", fcpfi.jfsdy },
			{ "Size", fcpfi.dctnk }
		};

		/// <summary>
		/// All available facts.
		/// </summary>
		private static readonly Dictionary<fcpfi, string> NamesByFact = new Dictionary<fcpfi, string>()
		{
			{ fcpfi.jcvtn, "Type" },
			{ fcpfi.uybgo, "Modify" },
			{ fcpfi.zhlht, "Create" },
			{ fcpfi.jfsdy, "Win32.ea" },
			{ fcpfi.dctnk, "Size" },
		};

		/// <summary>
		/// True only when all bits of the second mask are set in the first one.
		/// </summary>
		public static bool HasFact(fcpfi that, fcpfi that2) => (that & that2) == that2;

		public static fcpfi ParseFacts(string fact)
		{
			fcpfi factsMask = fcpfi.isjhj;
			// Tokens are matched without regard to case; unknown and empty tokens, such as the one
			// after a trailing ';', are ignored.
			foreach (var factToken in fact.Split(';'))
			{
				if (FactsByName.TryGetValue(factToken, out var factMask))
				{
					factsMask |= factMask;
				}
			}
			return factsMask;
		}

		public static string FormatFeature(fcpfi that)
		{
			var result = new System.Text.StringBuilder();
			// Dictionary enumeration order decides the order here; enabled facts are marked with
			// '*'.
			foreach (var factNameToFacMap in FactsByName)
			{
				result.Append(factNameToFacMap.Key);
				if (HasFact(that, factNameToFacMap.Value))
					result.Append('*');
				result.Append(';');
			}
			return result.ToString();
		}

		public static string FormatOptsReply(fcpfi that)
		{
			var sbWork = new StringBuilder("MLST OPTS");
			// With no facts the reply is just "MLST OPTS", with no trailing space.
			if (that != 0)
				sbWork.Append(' ');
			foreach (var factMask in OrderedFacts)
			{
				if (!HasFact(that, factMask))
					continue;
				sbWork.Append(GetFactName(factMask));
				sbWork.Append(';');
			}
			return sbWork.ToString();
		}

		/// <summary>
		/// Gets name of the fact.
		/// </summary>
		/// <param name="that">Fact mask.</param>
		/// <returns>Name of the fact.</returns>
		/// <exception cref="NotSupportedException"><paramref name="that"/> is not supported.</exception>
		public static string GetFactName(fcpfi that)
		{
			// Only single facts have names; a combined mask throws.
			if (!NamesByFact.TryGetValue(that, out var result))
				throw new NotSupportedException($"Unsupported fact {(int)that}.");
			return result;
		}
	}
}
