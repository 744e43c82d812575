using System;
using Rebex.IO;

namespace Rebex.Tools.Commands
{
	/// <summary>
	/// Provides arguments for the event raised when a problem is detected during a transfer.
	/// </summary>
	public class ActionEventArgs : EventArgs
	{
		private Exception exception;

		private string path;
		private LocalProgressInfo localItem;
		private ActionType action;

		private string serverPath;
		private ProgressInfo remoteItem;
		private string originalName;
		private string newName;
		private ChecksumMethod checksumMethod;

		private ActionType possibleActions;
		private ChecksumAlgorithm possibleChecksumMethods;

		private object userState;
		private char[] InvalidRemoteFileNameChars;

		/// <summary>
		/// Specifies what file operation was the transfer executing.
		/// </summary>
		public TransferAction TransferAction { get { return this.transferAction; } }
		private TransferAction transferAction;

		/// <summary>
		/// Gets the exception that occurred during the transfer, or <c>null</c> if no exception occurred.
		/// </summary>
		public Exception Exception { get { return this.exception; } }

		/// <summary>
		/// Gets the type of the detected problem.
		/// </summary>
		public ProblemType ProblemType { get { return this.problemType; } }
		private ProblemType problemType;

		/// <summary>
		/// Gets the local path of the operation's subject.
		/// </summary>
		public string Path { get { return this.path; } }

		/// <summary>
		/// Gets the local item of the operation's subject.
		/// </summary>
		public LocalProgressInfo LocalItem { get { return this.localItem; } }

		/// <summary>
		/// Gets the reaction selected for the problem.
		/// </summary>
		public ActionType Action { get { return this.action; } }

		/// <summary>
		/// Gets the path of the file on the server.
		/// </summary>
		public string ServerPath { get { return this.serverPath; } }

		/// <summary>
		/// Gets the remote item of the operation's subject.
		/// </summary>
		public ProgressInfo RemoteItem { get { return this.remoteItem; } }

		/// <summary>
		/// Gets the requested or required new name for the file.
		/// </summary>
		/// <returns>The requested or required new name for the file, or <c>null</c> if no new name is available.</returns>
		public string NewName { get { return this.newName; } }

		/// <summary>
		/// Gets the checksum method selected for the file.
		/// </summary>
		public ChecksumMethod ChecksumMethod { get { return this.checksumMethod; } }

		/// <summary>
		/// Gets the custom data to be added to the event.
		/// </summary>
		public object UserToken { get { return this.userState; } }

		/// <summary>
		/// Every value is read once here. A reaction chosen later is stored only in this object and
		/// is not written back to args.
		/// </summary>
		internal ActionEventArgs(EventBase args)
		{
			if (args == null)
				throw new ArgumentNullException(nameof(args));

			this.transferAction = args.TransferAction;
			this.exception = args.Exception;
			this.problemType = args.ProblemType;
			this.path = args.LocalPath;
			this.localItem = args.LocalItem;

			this.serverPath = args.RemotePath;
			this.remoteItem = args.RemoteItem;

			this.action = args.GetAction();
			this.possibleActions = args.GetPossibleActions();
			this.checksumMethod = args.GetChecksumMethod();

			// originalName keeps the suggested name, so Rename(null) still falls back to it after
			// an earlier Rename has replaced newName.
			this.newName = this.originalName = args.NewName;
			InvalidRemoteFileNameChars = args.InvalidNameChars;
			this.possibleChecksumMethods = args.PossibleChecksumAlgorithms;
			this.userState = args.UserToken;
		}

		/// <summary>
		/// Throws instead of ignoring the request, so a handler can't believe it picked a reaction
		/// that was never stored.
		/// </summary>
		private void EnsureReactionPossible(ActionType reaction)
		{
			if (!IsReactionPossible(reaction))
				throw new InvalidOperationException(Formatter.Format(
					"The specified reaction ({0}) cannot be selected in the current state. Use IsReactionPossible method to determine whether the reaction is possible.", reaction));
		}

		/// <summary>
		/// Returns true if the specified reaction can be selected by the event handler in
		/// the current state of the event.
		/// </summary>
		/// <param name="reaction">Reaction to be checked.</param>
		/// <returns>Whether the specified reaction can be selected in current state.</returns>
		public bool IsReactionPossible(ActionType reaction)
		{
			// Flag subset test: every bit of the reaction must be among the possible actions. A
			// combined value such as Skip | Rename passes only when both bits are allowed.
			bool result = (reaction & this.possibleActions) == reaction;

			return result;
		}

		/// <summary>
		/// Returns true if the specified checksum method can be selected by the event handler in
		/// the current state of the event.
		/// </summary>
		/// <param name="action">Checksum method to check.</param>
		/// <returns>Whether the specified checksum method can be selected in current state.</returns>
		public bool IsActionPossible(ChecksumMethod action)
		{
			// Checksum methods only matter when the checksum reaction itself is allowed.
			if (IsReactionPossible(ActionType.Checksum) == false)
				return false;

			// Auto needs at least one algorithm offered by the server.
			if (action == ChecksumMethod.Auto)
				return this.possibleChecksumMethods != default(ChecksumAlgorithm);

			return Enum.IsDefined(typeof(ChecksumMethod), action);
		}

		/// <summary>
		/// Selects the retry reaction.
		/// </summary>
		public void Retry()
		{
			this.action = ActionType.Retry;
		}

		/// <summary>
		/// Selects the proceed reaction.
		/// </summary>
		public void Proceed()
		{
			this.action = ActionType.Proceed;
		}

		/// <summary>
		/// Selects the abort reaction.
		/// </summary>
		public void Abort()
		{
			this.action = ActionType.Abort;
		}

		/// <summary>
		/// Selects the ignore reaction.
		/// </summary>
		/// <exception cref="InvalidOperationException">The reaction cannot be selected in the current state.</exception>
		public void Ignore()
		{
			// Ignore, Skip, Resume, Rename and Checksum check the allowed set. Retry, Proceed and
			// Abort store the reaction without a check.
			EnsureReactionPossible(ActionType.Ignore);
			this.action = ActionType.Ignore;
		}

		/// <summary>
		/// Skips the current item without interrupting the further process.
		/// </summary>
		/// <exception cref="InvalidOperationException">The reaction cannot be selected in the current state.</exception>
		public void Skip()
		{
			EnsureReactionPossible(ActionType.Skip);
			this.action = ActionType.Skip;
		}

		/// <summary>
		/// Selects the resume reaction.
		/// </summary>
		/// <exception cref="InvalidOperationException">The reaction cannot be selected in the current state.</exception>
		public void Resume()
		{
			EnsureReactionPossible(ActionType.Resume);
			this.action = ActionType.Resume;
		}

		/// <summary>
		/// Renames the file using the suggested new name.
		/// </summary>
		public void Rename()
		{
			// Passing null means the suggested name from the event is used.
			Rename(null);
		}

		/// <summary>
		/// Renames the file to the specified new name.
		/// </summary>
		/// <param name="newName">The new name of the file.</param>
		/// <exception cref="ArgumentException"><paramref name="newName"/> is an empty string ("").</exception>
		/// <exception cref="ArgumentException"><paramref name="newName"/> contains one or more invalid characters.</exception>
		/// <exception cref="InvalidOperationException">The reaction cannot be selected in the current state.</exception>
		public void Rename(string newName)
		{
			if (newName == null)
				newName = this.originalName;

			// The name checks run before the state check. A bad name therefore reports
			// ArgumentException even when renaming is not allowed.
			if (newName.Length == 0)
				throw new ArgumentException("String cannot have zero length.", nameof(newName));
			if (newName.IndexOfAny(InvalidRemoteFileNameChars) >= 0)
				throw new ArgumentException(
					Formatter.Format("NewName '{0}' contains one or more invalid characters.", newName), nameof(newName));

			// Action and name are stored only after every check passes, so a failed call keeps the
			// previous selection.
			EnsureReactionPossible(ActionType.Rename);
			this.action = ActionType.Rename;
			this.newName = newName;
		}

		/// <summary>
		/// Checks the transfer item's integrity using default <see cref="ChecksumMethod"/>.
		/// </summary>
		public void Checksum()
		{
			Checksum(ChecksumMethod.Default);
		}

		/// <summary>
		/// Checks the transfer item's integrity using the specified <see cref="ChecksumMethod"/>.
		/// </summary>
		/// <param name="newChecksumMethod">New method that should be used.</param>
		/// <exception cref="ArgumentOutOfRangeException">Argument is out of range of valid values.</exception>
		/// <exception cref="InvalidOperationException">The server doesn't support any available checksum method.</exception>
		public void Checksum(ChecksumMethod newChecksumMethod)
		{
			// The state check comes first. An unknown method in a state without checksum reports
			// InvalidOperationException, not ArgumentOutOfRangeException.
			EnsureReactionPossible(ActionType.Checksum);

			switch (newChecksumMethod)
			{
				case ChecksumMethod.None:
				case ChecksumMethod.Default:
				case ChecksumMethod.Md5:
					break;
				case ChecksumMethod.Auto:
					// Auto is accepted only if the server offers some algorithm. The other listed
					// methods are not checked against it.
					if (possibleChecksumMethods == default(ChecksumAlgorithm))
						throw new InvalidOperationException("The server doesn't support any available checksum method.");
					break;

				default:
					throw ExceptionFactory.GetEnumValueOutOfRangeException("condition", newChecksumMethod, "Argument is out of range of valid values.");
			}

			this.action = ActionType.Checksum;
			this.checksumMethod = newChecksumMethod;
		}
	}
}
