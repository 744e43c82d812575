using System;

namespace Rebex.Net
{
    /// <summary>
    /// Event arguments containing information about the exception that has occured.
    /// </summary>
    internal class BatchTransferExceptionEventArgs : EventArgs
    {
        private Exception _exception;
        /// <summary>
        /// PossibleActions limits the choices, but the Action setter does not check the value
        /// against it.
        /// </summary>
        private BatchTransferAction _possibleActions, _action;
        private string _newName;

        /// <summary>
        /// Exception that has occured.
        /// </summary>
        public Exception Exception
        {
            get { return _exception; }
        }

        /// <summary>
        /// Actions that can be taken in response to this exception.
        /// </summary>
        public BatchTransferAction PossibleActions
        {
            get { return _possibleActions; }
        }

        /// <summary>
        /// Action to take in response to this error. By default, <b>Error</b>, which means that the transfer operation
        /// will be aborted and exception thrown as usual.
        /// </summary>
        public BatchTransferAction Action
        {
            get { return _action; }
            set { _action = value; }
        }

        /// <summary>
        /// New name to use in case of <see cref="Rebex.Net.BatchTransferAction.OverwriteNewName">OverwriteNewName</see>
        /// and <see cref="Rebex.Net.BatchTransferAction.SkipNewName">SkipNewName</see>.
        /// </summary>
        public string NewName
        {
            get { return _newName; }
            set { _newName = value; }
        }

        /// <summary>
        /// Action starts at the default given by the caller, so a handler that does nothing gets
        /// that default.
        /// </summary>
        internal BatchTransferExceptionEventArgs(Exception exception, BatchTransferAction defaultAction, BatchTransferAction possibleActions)
        {
            _exception = exception;
            _action = defaultAction;
            _possibleActions = possibleActions;
        }
    }
}
