using System;
using System.Collections.Generic;
using System.Text;

namespace Rebex
{
	/// <summary>
	/// Breaks a command to the name and a parameter list.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class can parse the command line to obtain the command name and the parameters.
	/// </para>
	/// </remarks>
	internal class OSParser
	{
		/// <summary>
		/// Gets the command.
		/// </summary>
		/// <value>The command.</value>
		public string Command { get; private set; }
	
		/// <summary>
		/// Gets the parameters.
		/// </summary>
		/// <value>The parameters.</value>
		public List<string> Parameters { get; private set; }
	
		/// <summary>
		/// Gets the options.
		/// </summary>
		/// <value>The options.</value>
		public List<string> Redirections { get; private set; }
	
		/// <summary>
		/// Gets all parameters and options in their order.
		/// </summary>
		/// <value>The parameters and options.</value>
		public List<string> Pipes { get; private set; }

		/// <summary>
		/// Gets the output file.
		/// </summary>
		/// <value>The output file.</value>
		public string OutputFile { get; private set; }

		private enum State
		{
			Init,
			Parameter,
			Option,
			LongOption,
			QuotedOption,
			Redirection
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OSParser"/> class.
		/// </summary>
		/// <param name="input">The input.</param>
		/// <param name="environment">The environment.</param>
		public OSParser(StringBuilder input, Dictionary<string, string> environment, bool pipes)
		{
			if (input == null)
				throw new ArgumentNullException("input");

			if (environment == null)
				throw new ArgumentNullException("environment");

			this.Command = input.ToString();

			this.Parameters = new List<string>();
			this.Redirections = new List<string>();
			this.Pipes = new List<string>();

			State state = State.Init;
			int quote = 0;
			bool escaped = false;
			StringBuilder parameter = new StringBuilder();
			for (int i = 0; i < input.Length; i++)
			{
				char ch = input[i];
				// Control characters other than tab are dropped; tab is then treated as a space
				// separator.
				if (ch < 32 && ch != 9)
					continue;

				if (ch == 9)
					ch = ' ';

				char ch2 = ch;

				// An escaped character is classed as 'a' so it takes the default branch and is
				// appended literally, even if it is a quote, space or '>'.
				if (escaped)
				{
					escaped = false;
					ch2 = 'a';
				}

				switch (ch2)
				{
					case '\\':
						escaped = true;
						break;

					case ' ':
					case '>':
					case '|':
						// spaces are treated as parameter separators
						// unless inside quotes

						if (quote > 0)
						{
							parameter.Append(ch);
							continue;
						}

						// '>' and '|' end last parameter

						if (state == State.Redirection)
						{
							parameter.Append(ch);
							continue;
						}
						else if (state == State.Parameter)
						{
							AddParameter(parameter.ToString());
						}
						else if (state == State.LongOption)
						{
							AddRedirection(parameter.ToString());
						}

						parameter.Length = 0;

						if ((ch == '>') || (ch == '|'))
						{
							state = State.Redirection;
							parameter.Append(ch);
						}
						else
						{
							state = State.Init;
						}
						break;

					case '"':
					case '\'':
						if (state == State.Init)
						{
							state = State.Parameter;
						}

						// Single quote is type 1 and double quote type 2; the other kind inside a
						// quoted run is appended literally.
						int type = ch == '"' ? 2 : 1;
						if (quote == 0)
						{
							quote = type;
							if (state == State.Option)
								state = State.QuotedOption;
						}
						else
						{
							if (quote == type)
							{
								// A doubled quote of the open kind, as in "a""b", becomes one
								// literal quote, giving a"b, instead of closing the quote.
								if ((i + 1 < input.Length) && (input[i + 1] == ch))
								{
									i++;
									parameter.Append(ch);
								}
								else
								{
									quote = 0;
								}
							}
							else
							{
								parameter.Append(ch);
							}
						}
						break;

					case '-':
						// Without the pipes flag, '-' is ordinary text and options are never
						// recognised.
						if (!pipes)
							goto default;

						if (state == State.Init)
						{
							// "--" starts a long option whose text is collected until a separator;
							// a single '-' starts short options.
							if ((i < input.Length - 1) && (input[i + 1] == ch))
							{
								state = State.LongOption;
								i++;
							}
							else
							{
								state = State.Option;
							}
							break;
						}
						
						parameter.Append(ch);
						break;
					default:
						if (state == State.Init)
							state = State.Parameter;

						// In short option state each following character is stored as a separate
						// option, so "-ab" gives "a" and "b".
						if (state == State.Option)
						{
							AddRedirection(ch.ToString());
						}
						else
						{
							parameter.Append(ch);
						}
						break;
				}
			}

			// flush buffer

			if (parameter.Length > 0)
			{
				if (state == State.Parameter)
				{
					AddParameter(parameter.ToString());
				}
				else if (state == State.LongOption)
				{
					AddRedirection(parameter.ToString());
				}
				else if (state == State.Redirection)
				{
					this.OutputFile = parameter.ToString();
				}
			}

			// process '$param' substitutions

			if (environment != null)
			{
				for (int i = 0; i < Parameters.Count; i++)
				{
					string argument = Parameters[i];
					if (argument.IndexOf('$') < 0)
						continue;

					// Splitting on spaces means substitution runs per word; words shorter than two
					// characters cannot hold "$" plus a name.
					string[] words = argument.Split(' ');
					bool substituted = false;

					// for each word in the argument
					for (int wi = 0; wi < words.Length; wi++)
					{
						string word = words[wi];
						if (word.Length < 2)
							continue;

						// evaluate each '$' occurrence in the word
						int at = 0;
						while (true)
						{
							at = word.IndexOf('$', at);
							if (at < 0)
								break;

							// found variable substition
							int end = at + 1;
							while (end < word.Length)
							{
								char ch = UE.HI(word[end]);
								// Names are letters, digits, '?' and '_', with the character
								// passed through UE.HI before the range check; a lone "$" or "$-"
								// is kept literally.
								if (((ch >= 'a') && (ch <= 'z')) || ((ch >= '0') && (ch <= '9')) || ch == '?' || ch == '_')
								{
									end++;
									continue;
								}
								break;
							}

							int varlen = end - (at + 1);
							if (varlen > 0)
							{
								substituted = true;
								string variable = word.Substring(at + 1, varlen);
								string value;
								// An unknown variable becomes an empty string rather than being
								// kept.
								if (!environment.TryGetValue(variable, out value))
									value = "";

								word = word.Substring(0, at) + value + word.Substring(end);
								// Scanning resumes after the inserted value, so a '$' inside a
								// substituted value is not expanded again.
								at += value.Length;
							}
							else
							{
								at++;
							}
						}
						words[wi] = word;
					}
					if (substituted)
					{
						// A single-word parameter that substitutes to empty, such as "$UNSET", is
						// removed; i is stepped back so the next entry is not skipped.
						if ((words.Length == 1) && (words[0] == ""))
						{
							Parameters.RemoveAt(i);
							i--;
						}
						else
						{
							// Only Parameters are updated; Pipes still holds the unsubstituted
							// text.
							Parameters[i] = String.Join(" ", words);
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the value of an option.
		/// </summary>
		/// <param name="name">The name.</param>
		/// <returns></returns>
		public string GetRedirection(string name)
		{
			if (name == null)
				return null;

			foreach (string redirection in this.Redirections)
			{
				// Matches "name" or "name=value": a bare option returns "", "name=value" returns
				// "value", and a longer name such as "names" does not match.
				if (redirection.StartsWith(name) &&
					(redirection.Length == name.Length || redirection[name.Length] == '='))
				{
					if (redirection.Length == name.Length)
						return "";

					return redirection.Substring(name.Length + 1);
				}
			}

			return null;
		}

		/// <summary>
		/// Adds the parameter.
		/// </summary>
		/// <param name="parameter">The parameter.</param>
		private void AddParameter(string parameter)
		{
			this.Parameters.Add(parameter);
			this.Pipes.Add(parameter);
		}

		/// <summary>
		/// Adds the option.
		/// </summary>
		/// <param name="redirection">The option.</param>
		private void AddRedirection(string redirection)
		{
			this.Redirections.Add(redirection);
			this.Pipes.Add(redirection);
		}
	}
}
