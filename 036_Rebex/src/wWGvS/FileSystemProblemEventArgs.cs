/*
 * Carries a failure to an event handler together with the cLEjCHZ actions allowed for it; the
 * handler may overwrite Action and NewName, while Exception and PossibleActions stay fixed.
 */
using System;

namespace wWGvS
{
    /// <summary>
    /// File system enumeration exception
    /// </summary>
    internal class FileSystemProblemEventArgs : EventArgs
    {
        private Exception _exception;
        private cLEjCHZ _possibleActions;
        private cLEjCHZ _action;
        private string _newName;

        public Exception Exception
        {
            get { return _exception; }
        }

        public cLEjCHZ PossibleActions
        {
            get { return _possibleActions; }
        }

        public cLEjCHZ Action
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
        /// Action starts at the value supplied here, so a handler that changes nothing leaves that
        /// default in place; NewName starts null.
        /// </summary>
        internal FileSystemProblemEventArgs(Exception exception, cLEjCHZ action, cLEjCHZ possibleActions)
        {
            _exception = exception;
            _action = action;
            _possibleActions = possibleActions;
        }
    }
}
