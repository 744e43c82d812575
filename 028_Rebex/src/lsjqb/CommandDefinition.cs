/*
 * Holds the fixed description of one protocol command: the name it is looked up by, the
 * asynchronous handler that runs it against a ckliv session, its help text, and four flags that
 * callers read before dispatching it. Instances are built by CommandTable, and since every setter
 * is private, nothing outside this class can change them after construction.
 */
using Rebex.FileServer;
using Rebex.Net;
using System;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace lsjqb
{
	internal class CommandDefinition
	{
		private string _name;
		private Func<ckliv, string, string, Task> _handler;
		private string _description;
		private bool _requiresLogin;
		private bool _isImmediate;
		private bool _trimsArgument;
		private bool _isRestricted;
		public string Name
		{
			get { return _name; }
			private set { _name = value; }
		}
		public Func<ckliv, string, string, Task> Handler
		{
			get { return _handler; }
			private set { _handler = value; }
		}
		public string Description
		{
			get { return _description; }
			private set { _description = value; }
		}
		public bool RequiresLogin
		{
			get { return _requiresLogin; }
			private set { _requiresLogin = value; }
		}
		public bool IsImmediate
		{
			get { return _isImmediate; }
			private set { _isImmediate = value; }
		}
		public bool TrimsArgument
		{
			get { return _trimsArgument; }
			private set { _trimsArgument = value; }
		}
		public bool IsRestricted
		{
			get { return _isRestricted; }
			private set { _isRestricted = value; }
		}
		/// <summary>
		/// The optional flags default to requiring login, with no immediate, trimming or restricted
		/// behaviour. Callers passing bools by position must keep this order: requiresLogin,
		/// isImmediate, trimsArgument, isRestricted.
		/// </summary>
		public CommandDefinition(string name, Func<ckliv, string, string, Task> handler, string description, bool requiresLogin = true, bool isImmediate = false, bool trimsArgument = false, bool isRestricted = false)
		{
			this.Name 			= name;
			this.Handler 		= handler;
			this.Description 	= description;
			this.RequiresLogin 	= requiresLogin;
			this.IsImmediate 	= isImmediate;
			this.TrimsArgument 	= trimsArgument;
			this.IsRestricted 	= isRestricted;
		}
	}
}
