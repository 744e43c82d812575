/*
 * Holds one command's name, async handler, help text and four flags, assigned by the constructor
 * and exposed through public properties with private setters, so code outside the class can only
 * read them.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace ojxzz
{
    internal class CommandDefinition
    {
        private string name;
        /// <summary>
        /// Called with an lxsmq instance and two strings, and returns a Task for the caller to
        /// await; it is stored as given, so a null handler is not rejected here.
        /// </summary>
        private Func<lxsmq, string, string, Task> handler;
        private string helpText;
        private bool requiresLogin;
        private bool allowedDuringTransfer;
        private bool requiresArgument;
        private bool isHidden;

        public string Name
        {
            get { return name; }
            private set { name = value; }
        }

        public Func<lxsmq, string, string, Task> Handler
        {
            get { return handler; }
            private set { handler = value; }
        }

        public string HelpText
        {
            get { return helpText; }
            private set { helpText = value; }
        }

        public bool RequiresLogin
        {
            get { return requiresLogin; }
            private set { requiresLogin = value; }
        }
        
        public bool AllowedDuringTransfer
        {
            get { return allowedDuringTransfer; }
            private set { allowedDuringTransfer = value; }
        }

        public bool RequiresArgument
        {
            get { return requiresArgument; }
            private set { requiresArgument = value; }
        }

        public bool IsHidden
        {
            get { return isHidden; }
            private set { isHidden = value; }
        }

        /// <summary>
        /// Only name, handler and helpText are required; with the defaults, a command is marked as
        /// requiring login, not allowed during a transfer, needing no argument and not hidden.
        /// </summary>
        public CommandDefinition(string name, Func<lxsmq, string, string, Task> handler, string helpText, bool requiresLogin = true, bool allowedDuringTransfer = false, bool requiresArgument = false, bool isHidden = false)
        {
            Name = name;
            Handler = handler;
            HelpText = helpText;
            RequiresLogin = requiresLogin;
            AllowedDuringTransfer = allowedDuringTransfer;
            RequiresArgument = requiresArgument;
            IsHidden = isHidden;
        }
    }
}
