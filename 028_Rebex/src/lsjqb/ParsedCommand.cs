/*
 * Splits one received command line into a name and an argument, resolves the name to a
 * CommandDefinition, and later runs that definition's handler on a session.
 */
using Rebex.FileServer;
using Rebex.Net;
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace lsjqb
{
	internal struct ParsedCommand
	{
		public string Name;
		public string Argument;

		private CommandDefinition _definition;
		public string Description
		{
			get { return _definition.Description; }
		}

		public bool RequiresLogin
		{
			get { return _definition.RequiresLogin; }
		}

		public bool IsImmediate
		{
			get { return _definition.IsImmediate; }
		}

		public bool IsRestricted
		{
			get { return _definition.IsRestricted; }
		}

		/// <summary>
		/// A default-constructed value has no definition, so reading Description or the flags above
		/// on it throws NullReferenceException.
		/// </summary>
		public bool IsEmpty
		{
			get { return _definition == null; }
		}

		public bool IsUnknown
		{
			get { return (object)_definition == (object)CommandTable.Unknown; }
		}

		public ParsedCommand(string line, bool useAlternateTable = false)
		{
			int spaceIndex = line.IndexOf(' ');
			if (spaceIndex >= 0)
			{
				string name = line.Substring(0, spaceIndex);
				this.Name = name;
				// For "X  a" the name is "X" and the argument " a" keeps its extra space. For "X "
				// the argument is empty.
				string argument = ((spaceIndex + 1) < line.Length) ? line.Substring(spaceIndex + 1) : string.Empty;
				this.Argument = argument;
			}
			else
			{
				this.Name = line;
				this.Argument = string.Empty;
			}
			if (useAlternateTable ? CommandTable.AlternateCommands.TryGetValue(this.Name, out this._definition) : CommandTable.Commands.TryGetValue(this.Name, out this._definition))
			{
				this.Name = this._definition.Name;
			}
			else
			{
				// Unrecognised names are upper-cased, so the fallback handler sees one spelling
				// whatever case the client used.
				this.Name = this.Name.ToUpperInvariant();
				this._definition = CommandTable.Unknown;
			}
			// Only definitions with TrimsArgument drop surrounding whitespace. All others get the
			// argument exactly as it was split.
			if (!this._definition.TrimsArgument || this.Argument.Length <= 0)
			{
				return;
			}
			this.Argument = this.Argument.Trim();
		}

		public Task ExecuteAsync(ckliv session)
		{
			CommandDefinition definition = this._definition;
			// Guards against a default instance, whose _definition is null.
			if (definition == null)
			{
				throw new InvalidOperationException(cf.cu(582));
			}
			Func<ckliv, string, string, Task> handler = definition.Handler;
			if (handler == null)
			{
				throw new InvalidOperationException(cf.cu(547));
			}
			return handler(session, this.Name, this.Argument);
		}
	}
}
