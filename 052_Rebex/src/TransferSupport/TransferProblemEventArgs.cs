using System;
using Rebex.Net;
using Rebex.Net.Internal;

namespace TransferSupport {
    /// <summary>
    /// Holds information about failed file transfer.
    /// </summary>
    internal class TransferProblemEventArgs : EventArgs {
        /// <summary>
        /// This field backs the read-only Error property and is assigned only by the constructor.
        /// </summary>
        private Exception _exception;
        private TransferProblemActions _possibleActions;
        private TransferProblemActions _action;
        private string _newName;

        /// <summary>
        /// Gets the exception that caused the file transfer to fail.
        /// </summary>
        public Exception Error {
            get {
                return _exception;
            }
        }

        /// <summary>
        /// Gets all possible error handling options.
        /// </summary>
        public TransferProblemActions PossibleActions {
            get {
                return _possibleActions;
            }
        }

        /// <summary>
        /// Tells what to do after this delegate returns.
        /// </summary>
        public TransferProblemActions AfterHandlingAction {
            get {
                return _action;
            }
            set {
                _action = value;
            }
        }

        /// <summary>
        /// Determines a new file name. Relevant only if <c>AfterHandlingAction</c> is <c>Retry</c>.
        /// </summary>
        public string NewName {
            get {
                return _newName;
            }
            set {
                _newName = value;
            }
        }

        /// <summary>
        /// The constructor sets the starting AfterHandlingAction, so a handler that leaves it
        /// untouched keeps that action. PossibleActions and Error cannot change after construction,
        /// but the chosen action and NewName stay writable by the handler.
        /// </summary>
        internal TransferProblemEventArgs(Exception e, TransferProblemActions action, TransferProblemActions possibleActions) {
            _exception = e;
            _action = action;
            _possibleActions = possibleActions;
        }
    }
}
