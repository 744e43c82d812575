/*
 * Hands an exception to event handlers along with a BatchTransferAction and an optional new name,
 * both of which handlers can overwrite, while PossibleActions stays read-only.
 */
using System;

namespace Rebex.Net
{
	internal class FileTransferExceptionEventArgs : EventArgs
	{
		private Exception _exception;
		private BatchTransferAction _possibleActions;
		private BatchTransferAction _action;
		private string _newName;

		public Exception Exception
		{
			get { return _exception; }
		}

		public BatchTransferAction PossibleActions
		{
			get { return _possibleActions; }
		}

		public BatchTransferAction Action
		{
			get { return _action; }
			set { _action = value; }
		}

		public string NewName
		{
			get { return _newName; }
			set { _newName = value; }
		}

		/// <summary>
		/// Action starts at the supplied default, so a handler that sets nothing leaves that
		/// default in place; NewName stays null until it is set.
		/// </summary>
		internal FileTransferExceptionEventArgs(Exception exception, BatchTransferAction defaultAction, BatchTransferAction possibleActions)
		{
			_exception = exception;
			_action = defaultAction;
			_possibleActions = possibleActions;
		}
	}
}
