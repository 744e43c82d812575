/*
 * Parses a shell-style command line into positional arguments, options and an optional redirection
 * tail, then expands $name references in the arguments from a supplied environment dictionary. The
 * constructor does all the work: a state machine walks the characters, builds each token in one
 * shared builder, and hands finished tokens to AddArgument or AddOption, which also fill the
 * combined Items list in input order. A second loop rewrites only Arguments, so Items keeps the
 * unexpanded text. GetOption then looks up parsed options by name. ProductInfoFactory separately
 * returns a gddyj built from fixed values.
 */
namespace Rebex.FileServer {
	
	internal static class ProductInfoFactory {
		
		public static gddyj Create() {
			return new gddyj(suefr.FileServer, global::b.q(24750), 8769, global::b.q(24763), global::b.q(24706), rirjd.None);
		}
	}
	
	internal class CommandLine {
		
		private string text;
		
		private System.Collections.Generic.List<string> arguments;
		
		private System.Collections.Generic.List<string> options;
		
		private System.Collections.Generic.List<string> items;
		
		private string redirection;
		
		private enum ParseState {
			
			Start = 0,
			
			Argument = 1,
			
			ShortOption = 2,
			
			LongOption = 3,
			
			QuotedOption = 4,
			
			Redirection = 5,
		}
		
		public string Text {
			get {
				return this.text;
			}
		}
		
		public System.Collections.Generic.List<string> Arguments {
			get {
				return this.arguments;
			}
		}
		
		public System.Collections.Generic.List<string> Options {
			get {
				return this.options;
			}
		}
		
		public System.Collections.Generic.List<string> Items {
			get {
				return this.items;
			}
		}
		
		public string Redirection {
			get {
				return this.redirection;
			}
		}
		
		/// <summary>
		/// Returns the value of the first option that equals name (giving an empty string) or
		/// starts with name followed by '='. For name "v", an option "verbose" is skipped because
		/// the next character is not '='. A null name or no match gives null. Example:
		/// "--mode=ascii" is stored as "mode=ascii", so GetOption("mode") returns "ascii".
		/// </summary>
		public string GetOption(string name) {
			if ((name == null)) {
				return null;
			}
			System.Collections.Generic.List<string>.Enumerator enumerator = this.options.GetEnumerator();
			for (; enumerator.MoveNext(); ) {
				string option = enumerator.Current;
				if (option.StartsWith(name)) {
					if ((option.Length == name.Length)) {
						return "";
					}
					if ((option[name.Length] == '=')) {
						return option.Substring((name.Length + 1));
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Both adders also append to items, so Items keeps arguments and options interleaved in
		/// the order they were parsed.
		/// </summary>
		private void AddArgument(string value) {
			this.arguments.Add(value);
			this.items.Add(value);
		}
		
		private void AddOption(string value) {
			this.options.Add(value);
			this.items.Add(value);
		}
		
		public CommandLine(string input, System.Collections.Generic.Dictionary<string, string> environment, bool unixLike) : 
				this(((input != null) ? new System.Text.StringBuilder(input) : null), environment, unixLike) {
		}
		
		public CommandLine(System.Text.StringBuilder input, System.Collections.Generic.Dictionary<string, string> environment, bool unixLike) : 
				base() {
			if ((input == null)) {
				throw new System.ArgumentNullException(global::b.q(24713));
			}
			if ((environment == null)) {
				throw new System.ArgumentNullException(global::b.q(24723));
			}
			this.text = input.ToString();
			this.arguments = new System.Collections.Generic.List<string>();
			this.options = new System.Collections.Generic.List<string>();
			this.items = new System.Collections.Generic.List<string>();
			CommandLine.ParseState state = CommandLine.ParseState.Start;
			int quote = 0;
			bool escaped = false;
			System.Text.StringBuilder current = new System.Text.StringBuilder();
			int i;
			for (i = 0; (i < input.Length); i = (i + 1)) {
				char ch;
				ch = input[i];
				// Control characters are dropped, except a tab, which is treated as a space
				// separator.
				if ((ch < ' ')) {
					if ((ch != '\t')) {
						continue;
					}
					ch = ' ';
				}
				char kind;
				kind = ch;
				// An escaped character gets kind 'a', which matches no case below, so it is
				// appended literally. An escaped '$' in Start or Argument state instead appends a
				// fixed string and forces Argument state.
				if (escaped) {
					escaped = false;
					kind = 'a';
					if (((ch == '$') 
								&& ((state == CommandLine.ParseState.Argument) 
								|| (state == CommandLine.ParseState.Start)))) {
						state = CommandLine.ParseState.Argument;
						current.Append(global::b.q(24735));
						continue;
					}
				}
				switch (kind) {
					case '\\':
						escaped = true;
						continue;
					// The first quote sets the quote kind. Inside it, the other quote kind is
					// literal, and a doubled closing quote yields one literal quote. A quote right
					// after a single '-' switches the state to QuotedOption.
					case '"':
					case '\'':
						if ((state == CommandLine.ParseState.Start)) {
							state = CommandLine.ParseState.Argument;
						}
						int quoteKind;
						quoteKind = ((ch == '"') ? 2 : 1);
						if ((quote == 0)) {
							quote = quoteKind;
							if ((state == CommandLine.ParseState.ShortOption)) {
								state = CommandLine.ParseState.QuotedOption;
							}
							continue;
						}
						if ((quote != quoteKind)) {
							current.Append(ch);
							continue;
						}
						if ((((i + 1) < input.Length) 
									&& (input[(i + 1)] == ch))) {
							i = (i + 1);
							current.Append(ch);
							continue;
						}
						quote = 0;
						continue;
					case '-':
						// Only in unixLike mode and only at the start of a token does '-' begin an
						// option. "--" starts a LongOption that is collected whole. A single '-'
						// starts a ShortOption, where each later character becomes its own option,
						// so "-ab" adds "a" and "b". Anywhere else, and in non-unix mode, '-' is
						// an ordinary character.
						if (unixLike) {
							if ((state == CommandLine.ParseState.Start)) {
								if (((i < (input.Length - 1)) 
											&& (input[(i + 1)] == ch))) {
									state = CommandLine.ParseState.LongOption;
									i = (i + 1);
									continue;
								}
								state = CommandLine.ParseState.ShortOption;
								continue;
							}
							current.Append(ch);
							continue;
						}
						break;
					case ' ':
					case '>':
					case '|':
						// Separators are literal inside quotes and after redirection starts, so
						// everything after the first unquoted '>' or '|' ends up in Redirection.
						if ((quote > 0)) {
							current.Append(ch);
							continue;
						}
						if ((state == CommandLine.ParseState.Redirection)) {
							current.Append(ch);
							continue;
						}
						if ((state == CommandLine.ParseState.Argument)) {
							this.AddArgument(current.ToString());
						}
						else {
							if ((state == CommandLine.ParseState.LongOption)) {
								this.AddOption(current.ToString());
							}
						}
						current.Length = 0;
						// The '>' or '|' itself is kept as the first character of the redirection
						// text.
						if (((ch == '>') 
									|| (ch == '|'))) {
							state = CommandLine.ParseState.Redirection;
							current.Append(ch);
							continue;
						}
						state = CommandLine.ParseState.Start;
						continue;
				}
				if ((state == CommandLine.ParseState.Start)) {
					state = CommandLine.ParseState.Argument;
				}
				if ((state == CommandLine.ParseState.ShortOption)) {
					this.AddOption(ch.ToString());
				}
				else {
					current.Append(ch);
				}
			}
			// Flushes the last token. A redirection is only recorded here, because separators
			// never close it.
			if ((0 < current.Length)) {
				if ((state == CommandLine.ParseState.Argument)) {
					this.AddArgument(current.ToString());
				}
				else {
					if ((state == CommandLine.ParseState.LongOption)) {
						this.AddOption(current.ToString());
					}
					else {
						if ((state == CommandLine.ParseState.Redirection)) {
							this.redirection = current.ToString();
						}
					}
				}
			}
			int index;
			index = 0;
			for (; (index < this.arguments.Count); index = (index + 1)) {
				string argument;
				argument = this.arguments[index];
				// Each argument containing '$' is split on spaces, and each word of two or more
				// characters is scanned for $name. The name runs while the character mapped by
				// ddwdl.gjkrg is a-z, 0-9, '?' or '_'.
				if ((argument.IndexOf('$') >= 0)) {
					string[] words;
					words = argument.Split(' ');
					bool expanded;
					expanded = false;
					int w;
					for (w = 0; (w < words.Length); w = (w + 1)) {
						string word = words[w];
						if ((word.Length >= 2)) {
							int start;
							start = 0;
							for (; true; ) {
								start = word.IndexOf('$', start);
								if ((start < 0)) {
									break;
								}
								int end;
								end = (start + 1);
								for (; (end < word.Length); end = (end + 1)) {
									char c;
									c = ddwdl.gjkrg(word[end]);
									if ((((c < 'a') 
													|| (c > 'z')) 
												&& (((c < '0') 
													|| (c > '9')) 
												&& ((c != '?') 
												&& (c != '_'))))) {
										break;
									}
								}
								int length;
								length = ((end - start) - 1);
								if ((length > 0)) {
									expanded = true;
									string name = word.Substring((start + 1), length);
									string value;
									// Unknown names expand to an empty string.
									if (!environment.TryGetValue(name, out value)) {
										value = "";
									}
									word = ((word.Substring(0, start) + value) 
												+ word.Substring(end));
									// Scanning resumes after the inserted value, so a '$' inside a
									// substituted value is not expanded again. Example: if
									// ddwdl.gjkrg keeps those letters in range and home maps to
									// "/h", the word "$home/x" gives the name "home" (end stops at
									// '/'). The word becomes "/h/x" and start moves to 2.
									start = (start + value.Length);
								}
								else {
									// A '$' not followed by a name character is kept. If the
									// character after it is '\a', that character is removed and
									// the word counts as expanded.
									start = (start + 1);
									if ((start < word.Length)) {
										if ((word[start] == '\a')) {
											word = (word.Substring(0, start) + word.Substring((start + 1)));
											expanded = true;
										}
									}
								}
							}
							words[w] = word;
						}
					}
					if (expanded) {
						// An argument that expanded to nothing is removed, and index steps back so
						// the element that shifted into its slot is still visited.
						if (((words.Length == 1) 
									&& (words[0] == ""))) {
							this.arguments.RemoveAt(index);
							index = (index - 1);
							continue;
						}
						// Words are rejoined with a fixed separator only when something was
						// expanded; otherwise the argument stays as parsed.
						this.arguments[index] = string.Join(global::b.q(24732), words);
					}
				}
			}
		}
	}
}
