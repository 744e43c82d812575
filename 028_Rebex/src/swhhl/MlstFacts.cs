/*
 * Converts between the ogofb fact flags and their names in MLST-style listings. Parse splits on
 * ';' and matches names case-insensitively, ignoring unknown or empty entries, so "type;SIZE;"
 * gives the Type and Size flags. FormatFeature writes each known name and marks enabled ones with
 * '*'. FormatOptsResponse lists the enabled names in AllFacts order, and GetFactName maps a single
 * flag back to its name.
 */
using System;
using System.Collections.Generic;

namespace swhhl
{
	internal static class MlstFacts
	{
		/// <summary>
		/// True only when every bit of fact is set in facts, so a combined value needs all of its
		/// parts.
		/// </summary>
		public static bool HasFact(ogofb facts, ogofb fact)
		{
			return (facts & fact) == fact;
		}

		public static ogofb Parse(string value)
		{
			ogofb facts = ogofb.hqiij;
			foreach (string key in value.Split(new char[]
			{
				';',
			}))
			{
				ogofb fact;
				if (MlstFacts.FactsByName.TryGetValue(key, out fact))
				{
					facts |= fact;
				}
			}
			return facts;
		}

		public static string FormatFeature(ogofb facts)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			foreach (KeyValuePair<string, ogofb> keyValuePair in MlstFacts.FactsByName)
			{
				stringBuilder.Append(keyValuePair.Key);
				if (MlstFacts.HasFact(facts, keyValuePair.Value))
				{
					stringBuilder.Append('*');
				}
				stringBuilder.Append(';');
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// The space after "MLST OPTS" is added only when facts is not ogofb.hqiij; Type plus Size
		/// gives "MLST OPTS Type;Size;".
		/// </summary>
		public static string FormatOptsResponse(ogofb facts)
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder("MLST OPTS");
			if (facts != ogofb.hqiij)
			{
				stringBuilder.Append(' ');
			}
			foreach (ogofb fact in MlstFacts.AllFacts)
			{
				if (!MlstFacts.HasFact(facts, fact))
				{
					continue;
				}
				stringBuilder.Append(MlstFacts.GetFactName(fact));
				stringBuilder.Append(';');
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Only the five single flags have names; a combined or unknown value throws
		/// NotSupportedException.
		/// </summary>
		public static string GetFactName(ogofb fact)
		{
			string result;
			if (!MlstFacts.NamesByFact.TryGetValue(fact, out result))
			{
				throw new NotSupportedException(string.Format("Unsupported fact {0}.", (int)fact));
			}
			return result;
		}

		/// <summary>
		/// Type, Modify, Create and Size; Win32.ea is left out.
		/// </summary>
		public static readonly ogofb DefaultFacts = (ogofb.vilhe | ogofb.lunpj | ogofb.acwlo | ogofb.iiavq);

		public static readonly ogofb[] AllFacts = new ogofb[]
		{
			ogofb.vilhe,
			ogofb.lunpj,
			ogofb.acwlo,
			ogofb.iiavq,
			ogofb.daofx,
		};

		private static readonly Dictionary<string, ogofb> FactsByName = new Dictionary<string, ogofb>(StringComparer.OrdinalIgnoreCase)
		{
			{
				"Type",
				ogofb.vilhe
			},
			{
				"Modify",
				ogofb.lunpj
			},
			{
				"Create",
				ogofb.acwlo
			},
			{
				"Win32.ea",
				ogofb.daofx
			},
			{
				"Size",
				ogofb.iiavq
			}
		};

		private static readonly Dictionary<ogofb, string> NamesByFact = new Dictionary<ogofb, string>
		{
			{
				ogofb.vilhe,
				"Type"
			},
			{
				ogofb.lunpj,
				"Modify"
			},
			{
				ogofb.acwlo,
				"Create"
			},
			{
				ogofb.daofx,
				"Win32.ea"
			},
			{
				ogofb.iiavq,
				"Size"
			}
		};
	}
}
