using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.CmdParse.Tokens
{
	/// <summary>
	/// Represents an option (such as a switch or an option with parameter)
	/// </summary>
	public class OptionToken : Token
	{
		/// <summary>
		/// Name is stored without its dash prefix.
		/// </summary>
		public OptionToken(string name, PrefixType prefix)
		{
			Name = name;
			Prefix = prefix;
		}

		/// <summary>
		/// Parses command line segment that represents one or more command line options
		/// A short form option without parameters might have multiple options as described
		/// by the POSIX spec (-abc). This function returns a command token for each of
		/// the parsed letters.
		/// </summary>
		public static bool TryParse(string s, out IEnumerable<OptionToken> tokens)
		{
			tokens = null;
			// An argument with whitespace is never an option, so "-a b" as a single argument
			// becomes a value.
			if (s.Any(char.IsWhiteSpace))
				return false;

			// long form
			const string LongForm = "--";
			// Tested before the short form because "--x" also starts with "-".
			if (s.StartsWith(LongForm))
			{
				// "--" by itself would give an empty long name here, but Tokenize handles "--"
				// before calling this.
				OptionToken op = new OptionToken(s.Substring(LongForm.Length), PrefixType.Long);
				tokens = new OptionToken[] { op };
				return true;
			}

			// short form
			const string ShortForm = "-";
			if (s.StartsWith(ShortForm) && s.Length > ShortForm.Length)
			{
				// make a lsit of option tokens
				// with each single character being an option

				tokens = s.Skip(ShortForm.Length).Select(c => new OptionToken(c.ToString(), PrefixType.Short));
				return true;
			}

			return false;
		}

		/// <summary>
		/// Specifies the prefix type
		/// </summary>
		public PrefixType Prefix
		{
			get;
			set;
		}

		/// <summary>
		/// Retrieves the full option string (re-adds the option prefix)
		/// </summary>
		public string FullString
		{
			get
			{
				// For Name "v", Short gives "-v" and Long gives "--v".
				if (Prefix == PrefixType.Long)
					return "--" + Name;
				else
					return "-" + Name;
			}
		}

		/// <summary>
		/// Retrieves an operation name (without option prefix)
		/// </summary>
		public string Name
		{
			get;
			set;
		}
	}
}
