using System;
using Rebex.IO;

namespace Rebex
{
    /// <summary>
    /// Arguments for batch operations; contains everything the user knows about
    /// the problem and what he can do to fix it.
    /// </summary>
    internal class BatchProblemEventArgsInternal : System.EventArgs
    {
        private Exception _exception;
        private TransferAction _action;
        private TransferProblemType _problemType;

        private string _localPath;
        private LocalItem _localItem;

        private string _remotePath;
        private FileSystemItem _remoteItem;

        private BatchProblemReactions _possibleReactions;
        private char[] _invalidFileNameChars;
        private object _userState;

        private BatchProblemReactions _reaction;
        private string _newName;

        /// <summary>
        /// The first argument is used only to propose NewName; the item exposed as RemoteItem is
        /// remoteItem2.
        /// </summary>
        internal BatchProblemEventArgsInternal(
            FileSystemItem remoteItem,
            Exception ex, 
            TransferAction action, 
            TransferProblemType problemType, 
            string localPath, 
            LocalItem localItem, 
            string remotePath, 
            FileSystemItem remoteItem2,
            BatchProblemReactions reaction, 
            BatchProblemReactions possibleReactions, 
            char[] invalidFileNameChars, 
            object userState)
        {
            _exception = ex;
            _action = action;
            _problemType = problemType;

            _localPath = localPath;
            _localItem = localItem;
            _remotePath = remotePath;
            _remoteItem = remoteItem2;

            _possibleReactions = possibleReactions;
            _invalidFileNameChars = invalidFileNameChars;
            _userState = userState;

            _reaction = reaction;
            // A new name is proposed only when Rename is among the possible reactions and the
            // first item is not null.
            if (IsReactionPossible(BatchProblemReactions.Rename) 
                && (remoteItem != null))
            {
                string fname = remoteItem.Name;
                // The numbering rule needs at least "x[n]", so names of three characters or fewer
                // go straight to the " [1]" fallback.
                if (fname.Length > 3)
                {
                    int start = fname.LastIndexOf('[');
                    // The '[' must not be the first character and must leave room for a digit and
                    // ']' after it.
                    if (start > 0 && start < (fname.Length - 2))
                    {
                        start++;
                        int end = fname.LastIndexOf(']');
                        // The ']' must end the name or stand just before a '.', so "a[3].txt"
                        // qualifies but "a[3]b.txt" does not.
                        if ((end > start) && ((end == fname.Length - 1) || (fname[end + 1] == '.')))
                        {
                            int number;
                            // Only a parsed, non-negative number is bumped, e.g. "report [4].txt"
                            // becomes "report [5].txt"; anything else falls through to the
                            // fallback.
                            if (ZipConstants.TryParseNumber(fname.Substring(start, end - start), out number) && (number >= 0))
                            {
                                _newName = fname.Substring(0, start) + (number + 1) + fname.Substring(end);
                            }
                        }
                    }
                }

                // The fallback inserts " [1]" before the last dot, e.g. "data.zip" becomes "data
                // [1].zip". A name starting with its only dot, such as ".cfg", becomes ".cfg [1]".
                if (_newName == null)
                {
                    int lastPeriod = fname.LastIndexOf('.');
                    if (lastPeriod > 0)
                    {
                        _newName = fname.Substring(0, lastPeriod) + " [1]" + fname.Substring(lastPeriod);
                    }
                    else
                    {
                        _newName = fname + " [1]";
                    }
                }              
            }
        }

        #region properties

        /// <summary>
        /// Gets the exception.
        /// </summary>
        /// <value>
        /// The exception.
        /// </value>
        public Exception Exception
        {
            get { return _exception; }
            private set { _exception = value; }
        }

        /// <summary>
        /// Gets the action.
        /// </summary>
        /// <value>
        /// The action.
        /// </value>
        public TransferAction Action
        {
            get { return _action; }
            private set { _action = value; }
        }

        /// <summary>
        /// Gets the type of the problem.
        /// </summary>
        /// <value>
        /// The type of the problem.
        /// </value>
        public TransferProblemType ProblemType
        {
            get { return _problemType; }
            private set { _problemType = value; }
        }

        /// <summary>
        /// Gets the local path.
        /// </summary>
        /// <value>
        /// The local path.
        /// </value>
        public string LocalPath
        {
            get { return _localPath; }
            private set { _localPath = value; }
        }

        /// <summary>
        /// Gets the local item.
        /// </summary>
        /// <value>
        /// The local item.
        /// </value>
        public LocalItem LocalItem
        {
            get { return _localItem; }
            private set { _localItem = value; }
        }

        /// <summary>
        /// Gets the remote path.
        /// </summary>
        /// <value>
        /// The remote path.
        /// </value>
        public string RemotePath
        {
            get { return _remotePath; }
            private set { _remotePath = value; }
        }

        /// <summary>
        /// Gets the remote item.
        /// </summary>
        /// <value>
        /// The remote item.
        /// </value>
        public FileSystemItem RemoteItem
        {
            get { return _remoteItem; }
            private set { _remoteItem = value; }
        }

        /// <summary>
        /// Gets the possible reactions.
        /// </summary>
        /// <value>
        /// The possible reactions.
        /// </value>
        public BatchProblemReactions PossibleReactions
        {
            get { return _possibleReactions; }
            private set { _possibleReactions = value; }
        }

        /// <summary>
        /// Gets the invalid file name chars.
        /// </summary>
        /// <value>
        /// The invalid file name chars.
        /// </value>
        public char[] InvalidFileNameChars
        {
            get { return _invalidFileNameChars; }
            private set { _invalidFileNameChars = value; }
        }

        /// <summary>
        /// Gets the state of the user.
        /// </summary>
        /// <value>
        /// The state of the user.
        /// </value>
        public object UserState
        {
            get { return _userState; }
            private set { _userState = value; }
        }

        /// <summary>
        /// Gets / sets possible reaction to given problem.
        /// </summary>
        public BatchProblemReactions Reaction
        {
            get { return _reaction; }
            set { _reaction = value; }
        }

        /// <summary>
        /// Gets / sets name to be used when reaction is Rename.
        /// </summary>
        public string NewName
        {
            get { return _newName; }
            set { _newName = value; }
        }
        #endregion

        /// <summary>
        /// Checks whether the reaction parameter has a defined value and whether it is
        /// among possible reactions.
        /// </summary>
        /// <param name="reaction"></param>
        /// <param name="functionName"></param>
        public void CheckReactionValidity(BatchProblemReactions reaction, string functionName)
        {
            if (!Enum.IsDefined(typeof(BatchProblemReactions), reaction))
                throw new ArgumentException(string.Format(SR.ValueNotInEnumeration, functionName), "reaction");
            if (!IsReactionPossible(reaction))
                throw new InvalidOperationException(string.Format(SR.ReactionProhibited, functionName));
        }

        /// <summary>
        /// Checks whether the filename is valid; throws an exception if not.
        /// </summary>
        /// <param name="name">The filename to check.</param>
        public void ValidateFileName(string name)
        {
            if (name == null)
                throw new ArgumentNullException("name", SR.FileNameArgNull);
            if (name.Length == 0)
                throw new ArgumentException(SR.FileNameArgZeroLength, "name");
            // An empty InvalidFileNameChars array lets every non-empty name pass; if the array is
            // null, IndexOfAny throws.
            if (name.IndexOfAny(InvalidFileNameChars) >= 0)
                throw new ArgumentException(string.Format(SR.InvalidChars, name), "name");
        }

        /// <summary>
        /// Checks whether the reaction is among possible reactions.
        /// </summary>
        /// <param name="reaction"></param>
        public bool IsReactionPossible(BatchProblemReactions reaction)
        {
            // True only when every bit of the reaction is present in PossibleReactions. A zero
            // reaction always counts as possible.
            return (reaction & PossibleReactions) == reaction;
        }
    }
}
