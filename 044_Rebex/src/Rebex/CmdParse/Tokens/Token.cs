using System;
using System.Collections.Generic;
using System.Linq;

namespace Rebex.CmdParse.Tokens
{
	/// <summary>
	/// Represents base class for all argument tokens
	/// </summary>
	public abstract class Token
	{
		/// <summary>
		/// Takes a set of command-line arguments and returns an
		/// array of tokens that represent the arguments
		/// </summary>
		public static Token[] Tokenize(string[] args)
		{
			List<Token> ret = new List<Token>();
			// Once "--" is seen, everything after it, including "-x", is taken as a value.
			bool remainingAreValues = false;
			foreach (string arg in args)
			{
				if (arg == "--")
				{
					// The double dash itself stays in the output so later stages can see where it
					// was.
					ret.Add(DoubleDashToken.Instance);
					remainingAreValues = true;
				}
				else if (remainingAreValues)
				{
					ret.Add(new ValueToken(arg));
				}
				else
				{
					if (OptionToken.TryParse(arg, out IEnumerable<OptionToken> opTokens))
						ret.AddRange(opTokens);
					else
						ret.Add(new ValueToken(arg));
				}
			}

			return ret.ToArray();
		}

		/// <summary>
		/// Make a token stack from a list of tokens
		/// </summary>
		public static Stack<Token> CreateTokenStack(IEnumerable<Token> tokens)
		{
			// Reversed so that the first argument ends up on top of the stack and is popped first.
			return new Stack<Token>(tokens.Reverse());
		}
	}
}
