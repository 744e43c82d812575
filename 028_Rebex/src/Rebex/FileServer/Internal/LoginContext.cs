/*
 * Tracks one login as a state machine whose properties change only through its methods. The usual
 * path is SetUserName, then BeginVerification, which stores the matched user with a password
 * validator and a pending method and argument, then CompleteVerification. Authenticate jumps
 * straight to Authenticated from None or UserNameSet. Each step throws when called from the wrong
 * state, and Reset clears everything back to None.
 */
using System;
using System.Threading.Tasks;

namespace Rebex.FileServer.Internal
{
    internal class LoginContext
    {
        AuthenticationState state;
        string userName;
        ServerUser user;
        Func<string, Task<bool?>> passwordValidator;
        string pendingMethod;
        string pendingArgument;

        public AuthenticationState State
        {
            get { return state; }
            private set { state = value; }
        }

        public string UserName
        {
            get { return userName; }
            private set { userName = value; }
        }

        public ServerUser User
        {
            get { return user; }
            private set { user = value; }
        }

        public Func<string, Task<bool?>> PasswordValidator
        {
            get { return passwordValidator; }
            private set { passwordValidator = value; }
        }

        public string PendingMethod
        {
            get { return pendingMethod; }
            private set { pendingMethod = value; }
        }

        public string PendingArgument
        {
            get { return pendingArgument; }
            private set { pendingArgument = value; }
        }

        public bool IsAuthenticated
        {
            get { return State == AuthenticationState.Authenticated; }
        }

        public void Reset()
        {
            State = AuthenticationState.None;
            UserName = null;
            User = null;
            PasswordValidator = null;
            PendingMethod = null;
            PendingArgument = null;
        }

        internal void SetUserName(string name)
        {
            // Allowed only from None, so setting a second user name needs Reset first.
            if (State != AuthenticationState.None)
                throw new System.InvalidOperationException(EncodedStrings.Get(980));

            State = AuthenticationState.UserNameSet;
            UserName = name;
        }

        internal void BeginVerification(ServerUser serverUser, Func<string, Task<bool?>> validator, string method, string argument)
        {
            if (serverUser == null) throw new ArgumentNullException(EncodedStrings.Get(959));
            // A user name must already be set; the validator, method and argument are only stored
            // here and exposed through the read-only properties.
            if (State != AuthenticationState.UserNameSet)
                throw new System.InvalidOperationException(EncodedStrings.Get(932));

            State = AuthenticationState.PendingVerification;
            User = serverUser;
            PasswordValidator = validator;
            PendingMethod = method;
            PendingArgument = argument;
        }

        internal void CompleteVerification()
        {
            // Fails if verification was never started or no user was stored, so Authenticated is
            // never reached through this path without a user from BeginVerification.
            if (State != AuthenticationState.PendingVerification || User == null)
                throw new System.InvalidOperationException(EncodedStrings.Get(910));

            State = AuthenticationState.Authenticated;
        }

        internal void Authenticate(ServerUser serverUser)
        {
            if (serverUser == null) throw new ArgumentNullException(EncodedStrings.Get(959));
            // Skips verification entirely: accepted from None or UserNameSet, and it leaves
            // UserName as it was, which may still be null.
            if (State != AuthenticationState.None && State != AuthenticationState.UserNameSet)
                throw new System.InvalidOperationException(EncodedStrings.Get(849));

            State = AuthenticationState.Authenticated;
            User = serverUser;
        }
    }
}
