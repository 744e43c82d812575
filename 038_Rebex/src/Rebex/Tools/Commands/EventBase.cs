/*
 * Carries the state of one transfer problem to the public ActionEventArgs, whose constructor
 * copies the exception, paths, items, name rules and user token from it and converts the stored
 * action values through TransferHelper. Every property except Action and NewName is set once in
 * the constructor. The allowed actions form a flag set, and IsActionPossible accepts an action
 * only if all of its bits are allowed. ValidateAction and ValidateNewName throw for undefined or
 * disallowed actions and for null, empty or invalid-character names. When Rename is allowed and an
 * item is given, a suggested new name is derived from that item's file name.
 */
using System;
using Rebex.IO;

namespace Rebex.Tools.Commands
{
	internal class EventBase : EventArgs
	{
		private Exception exception;
		private TransferAction transferAction;
		private ProblemType problemType;
		private string localPath;
		private LocalProgressInfo localItem;
		private string remotePath;
		private ProgressInfo remoteItem;
		private ProblemActions allowedActions;
		private char[] invalidNameChars;
		private ChecksumAlgorithm possibleChecksumAlgorithms;
		private object userToken;
		private ProblemActions action;
		private string newName;

		public Exception Exception
		{
			get { return exception; }
			private set { exception = value; }
		}

		public TransferAction TransferAction
		{
			get { return transferAction; }
			private set { transferAction = value; }
		}

		public ProblemType ProblemType
		{
			get { return problemType; }
			private set { problemType = value; }
		}

		public string LocalPath
		{
			get { return localPath; }
			private set { localPath = value; }
		}

		public LocalProgressInfo LocalItem
		{
			get { return localItem; }
			private set { localItem = value; }
		}

		public string RemotePath
		{
			get { return remotePath; }
			private set { remotePath = value; }
		}

		public ProgressInfo RemoteItem
		{
			get { return remoteItem; }
			private set { remoteItem = value; }
		}

		public ProblemActions AllowedActions
		{
			get { return allowedActions; }
			private set { allowedActions = value; }
		}

		public char[] InvalidNameChars
		{
			get { return invalidNameChars; }
			private set { invalidNameChars = value; }
		}

		public ChecksumAlgorithm PossibleChecksumAlgorithms
		{
			get { return possibleChecksumAlgorithms; }
			private set { possibleChecksumAlgorithms = value; }
		}

		public object UserToken
		{
			get { return userToken; }
			private set { userToken = value; }
		}

		public ProblemActions Action
		{
			get { return action; }
			set { action = value; }
		}

		public string NewName
		{
			get { return newName; }
			set { newName = value; }
		}

		/// <summary>
		/// Checks that the value is defined before checking that it is allowed, so an unknown value
		/// raises ArgumentException rather than InvalidOperationException. Enum.IsDefined matches
		/// only single named values, so a combination of flags that has no name of its own also
		/// fails the first check. Both messages show actionName, not the numeric value.
		/// </summary>
		public void ValidateAction(ProblemActions action, string actionName)
		{
			if (!Enum.IsDefined(typeof(ProblemActions), action))
				throw new ArgumentException(Formatter.Format("The specified value ({0}) is not a valid action.", actionName), "value");

			if (!IsActionPossible(action))
				throw new InvalidOperationException(Formatter.Format(
					"The specified action ({0}) cannot be selected in the current state.  Use the PossibleActions property or the IsActionPossible method to determine whether an action is possible.", actionName));
		}

		/// <summary>
		/// Checks in a fixed order: null, then empty, then any character from InvalidNameChars.
		/// Every failure names the parameter "value" instead of "name".
		/// </summary>
		public void ValidateNewName(string name)
		{
			if (name == null)
				throw new ArgumentNullException("value", "Path cannot be null.");
			if (name.Length == 0)
				throw new ArgumentException("Path cannot be empty.", "value");
			if (name.IndexOfAny(InvalidNameChars) >= 0)
				throw new ArgumentException(Formatter.Format("NewName '{0}' contains one or more invalid characters.", name), "value");
		}

		internal EventBase(ProgressInfo item, Exception exception, TransferAction transferAction, ProblemType problemType,
			string localPath, LocalProgressInfo localItem, string remotePath, ProgressInfo remoteItem,
			ProblemActions action, ProblemActions allowedActions, char[] invalidNameChars,
			ChecksumAlgorithm possibleChecksumAlgorithms, object userToken)
		{
			Exception = exception;
			TransferAction = transferAction;
			ProblemType = problemType;
			LocalPath = localPath;
			LocalItem = localItem;
			RemotePath = remotePath;
			RemoteItem = remoteItem;
			Action = action;
			AllowedActions = allowedActions;
			InvalidNameChars = invalidNameChars;
			PossibleChecksumAlgorithms = possibleChecksumAlgorithms;
			UserToken = userToken;

			// A suggested name exists only when Rename is among the allowed actions and an item
			// was supplied; otherwise NewName stays null, and ActionEventArgs copies that null as
			// its original name.
			if (IsActionPossible(ProblemActions.Rename) && item != null)
				NewName = PathHelper.CreateNewName(item.InternalFileName);
		}

		public bool IsActionPossible(ProblemActions action)
		{
			// Every bit of the requested action must be in the allowed set. With Retry and Skip
			// allowed, Skip gives Skip & allowed == Skip and passes, while Skip combined with
			// Rename loses the Rename bit and fails. Any zero value always passes.
			return (action & AllowedActions) == action;
		}

		public ActionType GetAction()
		{
			// GetAction here and GetChecksumMethod below both read the single Action field, so
			// ActionEventArgs gets both its reaction and its checksum method from one stored
			// value.
			return TransferHelper.ToActionType(Action);
		}

		public ActionType GetPossibleActions()
		{
			return TransferHelper.ToPossibleActionTypes(AllowedActions);
		}

		public ChecksumMethod GetChecksumMethod()
		{
			return TransferHelper.ToChecksumMethod(Action);
		}
	}
}
