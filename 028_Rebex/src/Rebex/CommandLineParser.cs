using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Collections.Generic;
using System;

namespace Rebex
{
	/// <summary>
	/// Command line parser.
	/// </summary>
	internal class CommandLineParser
	{
		private string _input;
		private List<string> _parameters;
		private List<string> _arguments;
		private List<string> _plainText;
		private List<int> _parameterPositions; // position in _plainText of each parameter
		private string _redirectFile;

		/// <summary>
		/// Initializes a new instance of the <see cref="CommandLineParser"/> class.
		/// </summary>
		/// <param name="input">The input string.</param>
		/// <param name="environment">The environment variables.</param>
		/// <param name="supportParameterSeparators">Whether the hyphen is reservered for parameter separators.</param>
		public CommandLineParser(StringBuilder input, Dictionary<string, string> environment, bool supportParameterSeparators)
		{
			if (input == null)
				throw new ArgumentNullException("input");

			if (environment == null)
				throw new ArgumentNullException("environment");

			_input = input.ToString();
			_parameters = new List<string>();
			_arguments = new List<string>();
			_plainText = new List<string>();
			_parameterPositions = new List<int>();

			var state = State.Clean;
			bool inLiteralState = false;
			bool escapeCharFound = false;
			var currentString = new StringBuilder();

			// Characters below 0x20 are dropped except TAB, which counts as a space.
			for (int i = 0; i < input.Length; i++)
			{
				var current = input[i];
				if (current < 0x20)
				{
					if (current != '\t')
					{
						// filter out control characters
						continue;
					}

					// replace TAB with space
					current = ' ';
				}

				var kind = current;
				// A backslash escapes the next character, which is then handled as plain text; a
				// trailing backslash is simply dropped.
				if (escapeCharFound)
				{
					// an escaped character has no special meaning
					escapeCharFound = false;
					// 'a' stands in for "ordinary character" so that the character falls to the
					// default case.
					kind = 'a';
				}
				else if (current == '-' && !supportParameterSeparators)
				{
					// the character hyphen does not have any reserved meaning
					kind = 'a';
				}

				switch (kind)
				{
					case '\\':
						escapeCharFound = true;
						break;

					case ' ':
					case '|':
					case '>':   // whitespace, redirect symbols
						if (inLiteralState)
						{
							currentString.Append(current);
							break;
						}

						// Once a '>' or '|' is seen, every remaining character, spaces included,
						// becomes part of the redirect target.
						if (state == State.RedirectOutput)
						{
							currentString.Append(current);
							break;
						}

						if (state == State.Variable)
						{
							Variable(currentString.ToString());
						}
						else if (state == State.Argument)
						{
							Argument(currentString.ToString());
						}

						currentString.Length = 0;

						if (current == '>' || current == '|')
						{
							state = State.RedirectOutput;
							currentString.Append(current);
						}
						else
						{
							state = State.Clean;
						}

						break;

					// Quotes are not kept in the text; "" inside a quoted part yields one literal
					// quote.
					case '"':
						if (state == State.Clean)
						{
							state = State.Variable;
						}

						// Outside quotes, a quote also starts a plain parameter when nothing was
						// being read.
						if (!inLiteralState)
						{
							// opening quote
							inLiteralState = true;
							if (state == State.Switches)
							{
								state = State.QuotedSwitches;
							}
							break;
						}

						if (i < (input.Length - 1) && input[i + 1] == current)
						{
							// doubled quote inside a literal -> include one quote
							i++;
							currentString.Append(current);
							break;
						}

						// closing quote
						inLiteralState = false;
						break;

					case '-':
						if (state == State.Clean)
						{
							// "--" makes the next word a single argument; a lone "-" turns each
							// following character into its own argument.
							if (i < (input.Length - 1) && input[i + 1] == current)
							{
								// double hyphen
								state = State.Argument;
								i++;
								break;
							}

							state = State.Switches;
							break;
						}

						currentString.Append(current);
						break;

					default:
						if (state == State.Clean)
						{
							state = State.Variable;
						}

						// In switch mode, e.g. "-la" adds arguments "l" and "a".
						if (state == State.Switches)
						{
							Argument(current.ToString());
						}
						else
						{
							currentString.Append(current);
						}

						break;
				}
			}
			// Text still pending at the end is flushed; a redirect here sets Redirect to its text,
			// including the leading '>' or '|'.
			if (currentString.Length > 0)
			{
				if (state == State.Variable)
				{
					Variable(currentString.ToString());
				}
				else if (state == State.Argument)
				{
					Argument(currentString.ToString());
				}
				else if (state == State.RedirectOutput)
				{
					_redirectFile = currentString.ToString();
				}
			}

			// expand $VARIABLES in the parameters
			for (int j = 0; j < _parameters.Count; j++)
			{
				var env = _parameters[j];

				if (env.IndexOf('$') < 0)
					continue;

				string[] subStrings = env.Split(' ');
				bool changed = false;
				for (int k = 0; k < subStrings.Length; k++)
				{
					var subString = subStrings[k];
					// A single-character word can't hold '$' plus a name, so it is skipped.
					if (subString.Length < 2)
						continue;

					int pos = 0;
					while (true)
					{
						pos = subString.IndexOf('$', pos);
						if (pos < 0)
							break;

						int endpos = pos + 1;
						while (endpos < subString.Length)
						{
							var c = char.ToLowerInvariant(subString[endpos]);
							if (!((c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || (c == '?') || (c == '_')))
								break;

							endpos++;
						}

						int length = endpos - pos - 1;
						if (length > 0)
						{
							// found valid variable "$...", replace it with its value
							changed = true;
							string name = subString.Substring(pos + 1, length); // without $
							string value;
							if (!environment.TryGetValue(name, out value))
							{
								value = "";
							}
							subString = subString.Substring(0, pos) + value + subString.Substring(endpos);
							// The scan resumes after the inserted value, so a value containing '$'
							// is not expanded again.
							pos = pos + value.Length;
						}
						else
						{
							// found $, but not a valid variable, move on.
							pos++;
						}
					}
					subStrings[k] = subString;
				}
				if (changed)
				{
					// Only a parameter that became exactly one empty word is dropped; e.g. "$X"
					// with X unset is removed, but "$X $Y" is kept as " ".
					if (subStrings.Length == 1 && subStrings[0] == "")
					{
						// the parameter expanded to nothing -> drop it
						_plainText[_parameterPositions[j]] = null;
						_parameterPositions.RemoveAt(j);
						_parameters.RemoveAt(j);
						j--;
						continue;
					}

					_parameters[j] = string.Join(" ", subStrings);
					_plainText[_parameterPositions[j]] = _parameters[j];
				}
			}
			_plainText.RemoveAll(p => p == null);
		}

		/// <summary>
		/// Gets the input.
		/// </summary>
		/// <value>The input.</value>
		public string Input
		{
			get
			{
				return _input;
			}
		}

		/// <summary>
		/// Gets the parameters.
		/// </summary>
		/// <value>The parameters.</value>
		public List<string> Parameters
		{
			get
			{
				return _parameters;
			}
		}

		/// <summary>
		/// Gets the arguments.
		/// </summary>
		/// <value>The arguments.</value>
		public List<string> Arguments
		{
			get
			{
				return _arguments;
			}
		}

		/// <summary>
		/// Gets both parameters and arguments in the order of their appearance.
		/// </summary>
		/// <value>The parameters and arguments.</value>
		public List<string> PlainText
		{
			get
			{
				return _plainText;
			}
		}

		/// <summary>
		/// Gets the output redirect path.
		/// </summary>
		/// <value>The output redirect path.</value>
		public string Redirect
		{
			get
			{
				return _redirectFile;
			}
		}

		/// <summary>
		/// Gets the value of the named argument.
		/// </summary>
		/// <param name="arg">The argument name.</param>
		/// <returns>Value of the argument with the specified name if the argument is present. <c>null</c> otherwise.</returns>
		public string GetNamedArg(string arg)
		{
			if (arg == null)
				return null;

			foreach (var p in _arguments)
			{
				// Matches on prefix, so asking for "a" also matches "ab=1"? No: a longer name is
				// skipped unless the next character is '='.
				if (p.StartsWith(arg))
				{
					if (p.Length == arg.Length)
					{
						// arg present by itself with no value => return ""
						return "";
					}

					// Gives "val" for "name=val", and "" when the argument is present with no
					// value.
					if (p[arg.Length] == '=')
					{
						// arg present with value => trim arg name from it and return
						return p.Substring(arg.Length + 1);
					}
				}
			}

			// arg not found
			return null;
		}

		/// <summary>
		/// Adds the supplied command line parameter to the list of parameters.
		/// </summary>
		/// <param name="parameter">The command line parameter.</param>
		private void Variable(string parameter)
		{
			// Each parameter is also appended to PlainText, which keeps the order of appearance.
			_parameters.Add(parameter);
			_parameterPositions.Add(_plainText.Count);
			_plainText.Add(parameter);
		}

		/// <summary>
		/// Adds the supplied command line argument to the list of arguments.
		/// </summary>
		/// <param name="argument">The command line argument.</param>
		private void Argument(string argument)
		{
			_arguments.Add(argument);
			_plainText.Add(argument);
		}

		#region State enumeration
		/// <summary>
		/// States describe what is the command line parser expecting to occur in the input stream.
		/// </summary>
		private enum State : int
		{
			/// <summary>
			/// Default state.
			/// </summary>
			Clean = 0,

			/// <summary>
			/// Reading a plain parameter.
			/// </summary>
			Variable = 1,

			/// <summary>
			/// After seeing a single hyphen (-). Each following character is a separate argument.
			/// </summary>
			Switches = 2,

			/// <summary>
			/// After seeing two hyphens in a row (--). The following word is a single argument.
			/// </summary>
			Argument = 3,

			/// <summary>
			/// After seeing a quote following a single hyphen.
			/// </summary>
			QuotedSwitches = 4,

			/// <summary>
			/// After seeing a sign ('>' or '|') indicating output redirection.
			/// </summary>
			RedirectOutput = 5,
		}
		#endregion
	}
}
