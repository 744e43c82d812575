/*
 * Carries an exception to an error handler, together with the ConflictAction values it may pick
 * and a default that becomes the initial Action. Action and NewName are the only writable members.
 * Nothing here checks that a chosen Action lies within PossibleActions.
 */
using System;

namespace Ftp.Internal
{
	/// <summary>
	/// Event arguments describing an error that occurred while processing a file.
	/// </summary>
	internal class FileErrorEventArgs : EventArgs
	{
		#region private vars

		private Exception _exception;
		private ConflictAction _possibleActions;
		private ConflictAction _action;
		private string _newName;

		#endregion

		#region public properties

		public Exception Error
		{
			get { return _exception; }
		}

		public ConflictAction PossibleActions
		{
			get { return _possibleActions; }
		}

		public ConflictAction Action
		{
			get { return _action; }
			set { _action = value; }
		}

		public string NewName
		{
			get { return _newName; }
			set { _newName = value; }
		}

		#endregion

		#region internal constructor

		internal FileErrorEventArgs(Exception exception, ConflictAction def, ConflictAction possible)
		{
			_exception = exception;
			_action = def;
			_possibleActions = possible;
		}

		#endregion
	}
}
