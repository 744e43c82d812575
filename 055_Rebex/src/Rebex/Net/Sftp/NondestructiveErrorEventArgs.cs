/*
 * Carries an exception to event handlers together with the set of actions allowed in response.
 * Handlers can write back a chosen action and, optionally, a new name.
 */
using System;

namespace Rebex.Net
{
	internal class NondestructiveErrorEventArgs : EventArgs
	{
		#region fields

		private Exception _exception;
		private NondestructiveErrorAction _possibleActions;
		private NondestructiveErrorAction _action;
		private string _newName;

		#endregion fields

		#region properties

		public Exception Exception { get { return _exception; } }

		public NondestructiveErrorAction PossibleActions { get { return _possibleActions; } }

		public NondestructiveErrorAction Action { get { return _action; } set { _action = value; } }

		public string NewName { get { return _newName; } set { _newName = value; } }

		#endregion properties

		#region constructors

		/// <summary>
		/// NewName stays null until a handler assigns it. The starting action is passed in
		/// separately from the allowed ones.
		/// </summary>
		internal NondestructiveErrorEventArgs(Exception exception, NondestructiveErrorAction action, NondestructiveErrorAction possibleActions)
		{
			_exception = exception;
			_action = action;
			_possibleActions = possibleActions;
		}

		#endregion constructors
	}
}
