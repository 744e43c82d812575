/*
 * Holds login options for mail authentication as plain get/set properties with no validation, so
 * callers can combine the flags and the two orders freely.
 */
namespace Rebex.Mail
{
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;

    internal class LoginSettings
    {
        // fields
        private bool resolveRemotely;
        private bool authenticateBefore;
        private bool authenticateDuring;
        private bool useEmailUserName;
        private AuthenticationOrder primaryOrder;
        private AuthenticationOrder secondaryOrder;
        private bool internalFlag;

        public bool ResolveRemotely { get { return resolveRemotely; } set { resolveRemotely = value; } }
        public bool AuthenticateBefore { get { return authenticateBefore; } set { authenticateBefore = value; } }
        public bool AuthenticateDuring { get { return authenticateDuring; } set { authenticateDuring = value; } }
        public bool UseEmailUserName { get { return useEmailUserName; } set { useEmailUserName = value; } }
        public AuthenticationOrder PrimaryOrder { get { return primaryOrder; } set { primaryOrder = value; } }
        public AuthenticationOrder SecondaryOrder { get { return secondaryOrder; } set { secondaryOrder = value; } }
        /// <summary>
        /// Unlike the other properties, this one is internal, so only code in the same assembly can
        /// read or change it.
        /// </summary>
        internal bool InternalFlag { get { return internalFlag; } set { internalFlag = value; } }

        /// <summary>
        /// Fields not assigned here keep the language defaults, so ResolveRemotely,
        /// UseEmailUserName and InternalFlag start false.
        /// </summary>
        internal LoginSettings()
        {
            this.AuthenticateBefore = true;
            this.AuthenticateDuring = true;
            this.PrimaryOrder = AuthenticationOrder.First;
            this.SecondaryOrder = AuthenticationOrder.Second;
        }
    }
}
