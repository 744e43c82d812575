namespace tvxml
{
	using System;
	using System.Collections.Generic;
	using System.Text;

	internal static class FtpItemFormatter
	{
		/// <summary>
		/// Win32 attributes are left out of the Unix set.
		/// </summary>
		public static readonly FtpFacts UnixSupportedFacts = FtpFacts.TypeFact | FtpFacts.DateModifiedFact | FtpFacts.DateCreatedFact | FtpFacts.SizeFact;

		// All supported facts in the order they are written.
		public static readonly FtpFacts[] AvailableFacts = [FtpFacts.TypeFact, FtpFacts.DateModifiedFact, FtpFacts.DateCreatedFact, FtpFacts.SizeFact, FtpFacts.Win32AttributesFact];

		/// <summary>
		/// Name lookups ignore case, so "size" and "SIZE" both parse. FormatFactList writes the
		/// keys in insertion order.
		/// </summary>
		private static readonly Dictionary<string, FtpFacts> FactsByName = new(StringComparer.OrdinalIgnoreCase)
		{
			{ "Type", FtpFacts.TypeFact },
			{ "Modify", FtpFacts.DateModifiedFact },
			{ "Create", FtpFacts.DateCreatedFact },
			{ "Win32.ea", FtpFacts.Win32AttributesFact },
			{ "Size", FtpFacts.SizeFact },
		};

		private static readonly Dictionary<FtpFacts, string> NamesByFact = new()
		{
			{ FtpFacts.TypeFact, "Type" },
			{ FtpFacts.DateModifiedFact, "Modify" },
			{ FtpFacts.DateCreatedFact, "Create" },
			{ FtpFacts.Win32AttributesFact, "Win32.ea" },
			{ FtpFacts.SizeFact, "Size" },
		};

		/// <summary>
		/// True when <paramref name="facts"/> contain the <paramref name="fact"/>.
		/// </summary>
		public static bool HasFact(FtpFacts facts, FtpFacts fact)
		{
			// Every bit of the given fact must be present; a combined mask passes only if all its
			// bits are set.
			return (facts & fact) == fact;
		}

		/// <summary>
		/// Parses a list of fact names separated by semicolons; unknown names are ignored.
		/// </summary>
		/// <param name="factList">List of fact names.</param>
		/// <returns>Recognized facts.</returns>
		public static FtpFacts ParseFacts(string factList)
		{
			FtpFacts result = FtpFacts.None;
			// Empty entries from trailing or doubled semicolons are not in the table, so they are
			// ignored like unknown names.
			foreach (string name in factList.Split(';'))
			{
				if (FactsByName.TryGetValue(name, out FtpFacts fact))
				{
					result |= fact;
				}
			}
			return result;
		}

		/// <summary>
		/// Formats the list of all supported facts; enabled facts are marked with an asterisk.
		/// </summary>
		/// <param name="enabledFacts">Enabled facts.</param>
		/// <returns>List of facts separated by semicolons.</returns>
		public static string FormatFactList(FtpFacts enabledFacts)
		{
			var sb = new StringBuilder();
			foreach (KeyValuePair<string, FtpFacts> pair in FactsByName)
			{
				sb.Append(pair.Key);
				if (HasFact(enabledFacts, pair.Value))
				{
					sb.Append('*');
				}
				sb.Append(';');
			}
			return sb.ToString();
		}

		/// <summary>
		/// Formats the response text for the MLST options command.
		/// </summary>
		/// <param name="enabledFacts">Enabled facts.</param>
		/// <returns>Response text listing the enabled facts.</returns>
		public static string FormatMlstOptsResponse(FtpFacts enabledFacts)
		{
			var sb = new StringBuilder("MLST OPTS");
			// With no facts enabled the response is exactly "MLST OPTS" with no trailing space.
			if (enabledFacts != FtpFacts.None)
			{
				sb.Append(' ');
			}

			foreach (FtpFacts fact in AvailableFacts)
			{
				if (!HasFact(enabledFacts, fact))
				{
					continue;
				}

				sb.Append(GetCanonicalFactName(fact));
				sb.Append(';');
			}
			return sb.ToString();
		}

		/// <summary>
		/// Gets the canonical (constant) string representing fact name to use in a request or a response.
		/// </summary>
		/// <param name="fact">Primitive fact field whose commonly used name is returned.</param>
		/// <returns>Common name for a primitive fact field.</returns>
		public static string GetCanonicalFactName(FtpFacts fact)
		{
			if (!NamesByFact.TryGetValue(fact, out string? name))
			{
				// Only single facts have names; a combination or None throws.
				throw new NotSupportedException($"Unsupported fact {(int)fact}.");
			}
			return name;
		}
	}
}
