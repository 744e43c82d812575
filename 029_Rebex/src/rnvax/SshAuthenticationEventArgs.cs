#pragma warning disable U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048

namespace rnvax
{
    using System;
    #region authentication

    /// <summary>
    /// Arguments of events raised when a user is authenticating.
    /// </summary>
    public class SshAuthenticationEventArgs : EventArgs
    {
        private readonly string service;
        private readonly string method;
        /// <summary>
        /// There are three states: true, false, or null while deferred. It starts false, so a
        /// handler that does nothing rejects.
        /// </summary>
        private bool? accept;
        private kczre methods;

        /// <summary>
        /// Name of requested service.
        /// </summary>
        public string Service
        {
            get { return this.service; }
        }

        /// <summary>
        /// Authentication method.
        /// </summary>
        public string Method
        {
            get { return this.method; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether client is authorized with this method.
        /// </summary>
        public bool Accept
        {
            // A deferred result reads as false here; IsPending tells it apart from a rejection.
            get { return this.accept ?? false; }
            set { this.accept = value; }
        }

        internal bool IsPending
        {
            get { return this.accept == null; }
        }

        /// <summary>
        /// Marks the result of the authentication as not yet known
        /// (will be determined later).
        /// </summary>
        public void Defer()
        {
            // Setting Accept afterwards ends the deferral.
            this.accept = null;
        }

        /// <summary>
        /// Returns a list which describes the authentication methods.
        /// </summary>
        public kczre Methods
        {
            get { return this.methods; }
        }

        internal SshAuthenticationEventArgs(string service, string method, string[] stage, bool[] stageAccepted)
        {
            this.accept = false;
            this.service = service;
            this.method = method;
            // stage and stageAccepted are handed to kczre as given.
            this.methods = new kczre(stage, stageAccepted);
        }
    }

    #endregion
}

#pragma warning restore U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048
