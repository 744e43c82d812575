/*
 * Defines an internal serializable exception whose message is either given directly, optionally
 * with an inner exception, or built by dkrqz.pkzbc.
 */
namespace snsrg
{
    using System;

    [Serializable]
    internal class MailProtocolException : Exception
    {
        public MailProtocolException(string message) : base(message)
        {
        }

        public MailProtocolException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// Uses the string dkrqz.pkzbc returns for prot and prms as the exception message.
        /// </summary>
        internal MailProtocolException(string prot, params object[] prms) : base(dkrqz.pkzbc(prot, prms))
        {
        }
    }
}
