/*
 * Holds the impersonation-not-supported message, a new exception built from it on each read, and
 * an empty Initialize method.
 */
using System;

namespace doydn
{
    public static class ImpersonationSupport
    {
        public const string NotSupportedMessage = "Process impersonation is not supported yet.";

        public static NotSupportedException NotSupportedError => new NotSupportedException(NotSupportedMessage);

        public static void Initialize()
        {
        }
    }
}
