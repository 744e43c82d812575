/*
 * Runs a command shell for one session. It reads lines, splits them into semicolon-separated
 * commands, and runs each through a server handler or a built-in command set. The constructor
 * reads several display strings from server settings, falling back to built-in defaults. afqhx
 * then either runs the single line given as args, or loops through prompting, reading and running
 * until input ends or the exit command is seen. Each command goes first to server.vzvyn, and the
 * built-in dispatch in execute_line runs only when that handler declines. Every exit code is
 * stored in the session variable table context.fdzjm.
 */
namespace grcdc
{
using System;
using System.IO;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.IO;
using Rebex.Net;
class kjkax : zvgra
{
		readonly fccli context;

		readonly string args;

		readonly mpmla server;

		readonly phvhi fs;

		readonly emfit fs_tools;

		readonly string syntax;

		/// <summary>
		/// Also feeds the default greeting, so this setting changes the greeting unless a greeting
		/// is configured.
		/// </summary>
		readonly string goodbye;

		readonly string echo_no_quote;

		readonly string greeting;

		/// <summary>
		/// Set when the remote_ip value starts with a fixed prefix; it changes only how
		/// execute_line logs commands.
		/// </summary>
		bool prelogin_done;

		public kjkax(fccli context, string args):
				base(context)
		{
				this.context = context;
				this.args = args;

				this.server = context.vtvdr;
				this.fs = context.stxqn;
				this.fs_tools = fs.knpxa();

				this.syntax = server.mquys<string>(mzqza.ppobx,
						cf.cu(32761));
				this.goodbye = server.mquys<string>(mzqza.tdyjh,
						cf.cu(32655));
				// Three replacements are applied here once, so write_prompt reuses the rewritten
				// format on every prompt.
				this.echo_no_quote = server.mquys<string>(mzqza.fujxo,
						cf.cu(32667))
						.Replace(cf.cu(32581),
								cf.cu(32586))
						.Replace(cf.cu(32598),
								cf.cu(32603))
						.Replace(cf.cu(32615),
								cf.cu(32617));
				// Extra text is added to the default greeting only when ibqfn accepts the
				// cf.cu(32629) command. execute_line applies the same check before that command
				// runs.
				string temp = context.ibqfn(cf.cu(32629)) ? cf.cu(32624) : "";
				// foxmj picks which of two settings supplies the greeting.
				mzqza sid = (context.foxmj) ? mzqza.mzup : mzqza.yhmi;
				this.greeting = server.mquys<string>(sid,
						xtexa.jtszp(cf.cu(32544), this.goodbye, temp));
				// A configured empty greeting disables it, because afqhx prints only a non-null
				// greeting.
				if (this.greeting == string.Empty)
				{
						this.greeting = null;
				}

				string remote_ip;
				context.fdzjm.TryGetValue(cf.cu(31166),
						out remote_ip);
				if (remote_ip != null && remote_ip.StartsWith(cf.cu(31043)))
				{
						this.prelogin_done = true;
				}
		}

		override protected void afqhx()
		{
				try
				{
						context.fdzjm[cf.cu(32573)]
								= cf.cu(32571);

					context.fdzjm[cf.cu(32571)]
								= cf.cu(32569);

						// With args, the line runs once and krcft reports the last command's exit
						// code; no greeting or prompt is shown.
						if (this.args != null)
						{
								int retval;
								execute_line(this.args,
										out retval);
								krcft(retval);
								return;
						}

						int result;
						sssou error;
						// If the server handles this startup hook, either its error goes to jqtnp
						// or its result goes to krcft, and the interactive loop never starts.
						if (server.vzvyn(context, this, cf.cu(28869),
								null, out result, out error))
						{
								if (error != null)
								{
										context.jqtnp(error);
								}
								else
								{
										krcft(result);
								}
								return;
						}

						if (this.greeting != null)
						{
								vndnr(this.greeting);
						}

						// command loop
						System.Text.StringBuilder line
								= new System.Text.StringBuilder();
						while (true)
						{
								write_prompt();

								line.Length = 0;
								while (true)
								{
										// A null from cwqdn ends the session without the closing
										// message.
										string inf = cwqdn();
										if (inf == null)
										{
												return;
										}

										if (inf.Length > 0)
										{
												line.Append(inf);
												// A trailing backslash joins the next input line: it
												// is removed, a continuation prompt is written, and
												// reading continues, so 'ls \' followed by '-l'
												// becomes 'ls -l'.
												if (line[line.Length - 1]
														== '\\')
												{
														line.Remove(
																line.Length
																		- 1,
																1);
														bjgxb(
																cf.cu(28866));
														continue;
												}
										}
										break; // line completed.
								}
								// Empty input just shows the prompt again.
								if (line.Length == 0)
								{
										continue;
								}

								// execute_line returns false only for the exit command; a closing
								// message is then written and the loop ends.
								if (execute_line(line.ToString(),
										out result))
								{
										continue;
								}

								vndnr(cf.cu(28879));
								break;
						}
				}
				catch (hyazq e)
				{
						// hyazq failures are logged and end the session; other exceptions pass
						// through.
						server.yadxg(scnxi.lunig,
								cf.cu(28894),
								e.Message);
				}
		}

		/// <summary>
		/// Writes a prompt only when vvhey is set. Paths longer than 32 characters keep only their
		/// first 14 and last 15 characters around a marker, so a 40-character path shows 29 of its
		/// characters.
		/// </summary>
		void write_prompt()
		{
				cftuq datum
						= vvhey;
				if (datum != null)
				{
						string path = context.zxlpt;
						if (path.Length > 32)
						{
								path = path.Substring(0, 14)
										+ cf.cu(28913)
										+ path.Substring(path.Length - 15);
						}
						bjgxb(this.echo_no_quote,
								server.eoqas,
								this.syntax,
								path);
				}
		}

		/// <summary>
		/// Logs the line, then runs each semicolon-separated command in turn, storing each exit
		/// code in retval and in a session variable so that the last one wins. Returns false only
		/// when the exit command is reached, and later commands are then not run.
		/// </summary>
		bool execute_line(string line, out int retval)
		{
				string logged = line;
				// For these sessions, a fixed prefix and suffix are removed from the logged copy
				// only; the line that runs is unchanged.
				if (this.prelogin_done)
				{
						string prefix = cf.cu(28925);
						string suffix = cf.cu(28838);
						if (logged.EndsWith(suffix))
						{
								logged = logged.Substring(0,
										logged.Length - suffix.Length);
						}
						if (logged.StartsWith(prefix))
						{
								logged = logged.Substring(prefix.Length);
						}
						server.yadxg(scnxi.lunig,
								cf.cu(28749),
								logged);
				}
				else
				{
						server.yadxg(scnxi.lunig,
								cf.cu(28781),
								logged);
				}

				System.Text.StringBuilder exp
						= new System.Text.StringBuilder();

				int pos = 0;
				retval = 0;
				// For 'cd "a b"; pwd' the first pass yields command cd with argument text "a b"
				// (quotes kept) and stops at the unquoted semicolon. The second pass skips the
				// space and runs pwd with no arguments.
				while (pos < line.Length)
				{
						while (pos < line.Length && line[pos]==' ')
						{
								pos++;
						}

						// The command name ends at the first space or semicolon after pos, so
						// "a;b c" yields the name "a".
						int p = line.IndexOfAny(new char[] { ' ', ';' },
								pos);

						// With no delimiter, the command name runs to the end of the line and
						// there are no arguments.
						if (p < 0)
						{
								p = line.Length;
						}
						string command = line.Substring(pos, p - pos);

						bool in_quotes = false;

						exp.Length = 0;
						// Skips the one delimiter character; past the end of the line or after a
						// semicolon the argument text stays empty.
						pos = p + 1;
						while (pos < line.Length && line[p] != ';')
						{
								char c = line[pos];
								pos++;
								bool end = false;

								switch (c)
								{
										// Quotes stay in the argument text and only decide whether
										// a semicolon ends the command.
										case '"':
										in_quotes = (in_quotes == false);
										exp.Append(c);
										break;

										case ';':
										end = (in_quotes == false);
										break;

										default:
										exp.Append(c);
										break;
								}

								if (end == true) break;
						} // while

						int result = 0;

						// Both objects parse the same text and differ only in the third
						// constructor argument. The server handler gets raw_arguments, and the
						// built-ins get arguments.
						jcyzf arguments = new jcyzf(exp, context.fdzjm, true);
						jcyzf raw_arguments = new jcyzf(exp, context.fdzjm, false);

						sssou error = null;

						// The server handler is tried first; the built-ins run only when it
						// returns false.
						if (!server.vzvyn(context, this, command, raw_arguments, out result, out error))
						{
								string old_command = command;
								// A command that ibqfn rejects becomes null, matches no branch,
								// and is reported as unrecognized with exit code 127, even when it
								// is a built-in.
								if (!context.ibqfn(command))
								{
										command = null;
								}

								// An empty name that passes ibqfn does nothing and leaves result
								// at 0.
								if (command == string.Empty)
								{
										// empty command: nothing to run
								}
								else if (command == cf.cu(28678)
										|| command == cf.cu(28674))
								{
										error = new tdzie(context,
												arguments);
								}
								else if (command == cf.cu(28686))
								{
										list_variables(arguments);
								}
								else if (command == cf.cu(28682))
								{
										vndnr(context.zxlpt);
								}
								else if (command == cf.cu(28694))
								{
										write_help(arguments);
								}
								else if (command == cf.cu(32629))
								{
										vndnr(cf.cu(29152));
										vndnr(cf.cu(29180));
										vndnr(cf.cu(29074));
										vndnr(cf.cu(29102));
										vndnr(cf.cu(28999));
										vndnr(cf.cu(29011));
										vndnr(cf.cu(29038));
								}
								else if (command == cf.cu(28689))
								{
										// Returning here skips the exit code update and any
										// commands after this one on the line.
										return false;
								}
								else if (command == cf.cu(28700))
								{
										vndnr(context.vtvdr.eoqas);
								}
								else if (command == cf.cu(28709))
								{
										vndnr(cf.cu(30833));
								}
								else if (command == cf.cu(28718))
								{
										result = change_directory(arguments);
								}
								else if (command == cf.cu(31861)
										|| command == cf.cu(31749)
										|| command == cf.cu(31841)
										|| command == cf.cu(31854)
										|| command == cf.cu(31851)
										|| command == cf.cu(31848)
										|| command == cf.cu(31857)
										|| command == cf.cu(31867))
								{
										error = new npkzl(context, command, arguments);
								}
								else if (command == cf.cu(28725))
								{
										vndnr(goodbye);
								}
								else if (command == cf.cu(29137))
								{
										vndnr(syntax);
								}
								else
								{
										// unrecognized command
										vndnr(cf.cu(29040),
												old_command);
										result = 127;
								}
						}

						// Error objects from a built-in or the server handler are turned into the
						// exit code by context.jqtnp.
						if (error != null)
						{
								result = context.jqtnp(error);
						}

						retval = result;

						// Stores the exit code in the same session variable that afqhx
						// initializes.
						context.fdzjm[cf.cu(32573)] =
								result.ToString();
				}

				return true;
		}

		/// <summary>
		/// Prints every session variable only when called with no arguments; any argument makes it
		/// print nothing.
		/// </summary>
		void list_variables(jcyzf arguments)
		{
				if (arguments.vpegv.Count > 0)
				{
						return;
				}

				foreach (string key in context.fdzjm.Keys)
				{
						vndnr(cf.cu(28958),
								key, context.fdzjm[key]);
				}
		}

		/// <summary>
		/// Writes the arguments separated by a fixed string, then calls vndnr with an empty string;
		/// with no arguments only that final call happens.
		/// </summary>
		void write_help(jcyzf arguments)
		{
				for (int i = 0; i < arguments.vpegv.Count; i++)
				{
						string page = arguments.vpegv[i];
						if (i > 0)
						{
								bjgxb(cf.cu(30814));
						}

						bjgxb(page);
				}

				vndnr("");
		}

		/// <summary>
		/// Uses server.qgyek() when there are no arguments; otherwise it resolves the first
		/// argument against the current directory and ignores the rest.
		/// </summary>
		int change_directory(jcyzf arguments)
		{
				try
				{
						int count = arguments.vpegv.Count;
						string path = null;

						if (count == 0)
						{
								// return to starting folder
								path = server.qgyek();
						}
						else
						{
								path = fs_tools.byels(context.zxlpt,
										arguments.vpegv[0]);
						}

						btvtd datum
								= fs.oenvy(path);

						// A missing item or one that is not a directory leaves the current
						// directory unchanged and returns 1.
						if (datum == null ||
								datum.ivqvg != ItemType.Directory)
						{
								vndnr(cf.cu(28966));
								return 1;
						}

						// The stored path is rebuilt from the lookup result's evgep, not from the
						// text the user typed.
						context.zxlpt = fs_tools.byels(path,
								cf.cu(32369) + datum.evgep);
				}
				catch (Exception ee)
				{
						vndnr(ee.Message);
						return 127;
				}

				return 0;
		}
}
}
