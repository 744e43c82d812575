using System;

namespace wWGvS
{
    /// <summary>
    /// Passed to a handler when a transfer fails. The handler may change Action and, for a rename,
    /// NewName.
    /// </summary>
    internal class TransferProblemEventArgs : EventArgs
    {
        private Exception _exception;
        private cLEjCHZ _possibleActions;
        private cLEjCHZ _action;
        private string _newName;

        /// <summary>
        /// Gets transfer exception.
        /// </summary>
        public Exception Exception
        {
            get { return _exception; }
        }

        /// <summary>
        /// Gets combination of possible exception actions.
        /// </summary>
        public cLEjCHZ PossibleActions
        {
            get { return _possibleActions; }
        }

        /// <summary>
        /// Gets or sets the recovery action.
        /// </summary>
        public cLEjCHZ Action
        {
            get { return _action; }
            // Not checked against PossibleActions here.
            set { _action = value; }
        }

        /// <summary>
        /// Gets or sets a new name for the rename recovery action.
        /// </summary>
        public string NewName
        {
            get { return _newName; }
            set { _newName = value; }
        }

        /// <summary>
        /// Action starts at the given default and keeps it if the handler does not set it.
        /// </summary>
        internal TransferProblemEventArgs(Exception exception, cLEjCHZ action, cLEjCHZ possibleActions)
        {
            _exception = exception;
            _action = action;
            _possibleActions = possibleActions;
        }
    }
}
