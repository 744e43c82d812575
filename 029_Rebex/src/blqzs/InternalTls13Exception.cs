/*
 * Defines an exception type derived from Tls13Exception whose constructors pass any message, inner
 * exception and uuycg<ldgia> details straight to the matching base constructors; one overload also
 * records a qprvo status.
 */
using System;
using Rebex.Net.Tls13;

namespace blqzs
{
    internal class InternalTls13Exception : Tls13Exception
    {
        public InternalTls13Exception()
        {
        }

        public InternalTls13Exception(string message) : base(message)
        {
        }

        public InternalTls13Exception(uuycg<ldgia> details) : base(details)
        {
        }

        public InternalTls13Exception(string message, uuycg<ldgia> details) : base(message, details)
        {
        }

        public InternalTls13Exception(string message, Exception innerException, uuycg<ldgia> details) : base(message, innerException, details)
        {
        }

        public InternalTls13Exception(string message, Exception innerException) : base(message, innerException)
        {
        }

        public InternalTls13Exception(string message, Exception innerException, qprvo status) : base(message, innerException)
        {
            // No base constructor receives the status, so it is stored afterwards in jpwvs, a
            // member inherited from a base type.
            jpwvs = status;
        }
    }
}
