/*
 * A Tls13Exception that passes vltje as the alert in every constructor and reports Category
 * kxvvn.ghklc; the parameterless form supplies a fixed message.
 */
namespace jalledor
{
    using System;

    internal class Tls13InternalException : Tls13Exception
    {
        public Tls13InternalException()
            : base("TLS 1.3 Internal Error.", ztjbj<geazb>.vltje)
        {
        }

        public Tls13InternalException(string message)
            : base(message, ztjbj<geazb>.vltje)
        {
        }

        public Tls13InternalException(string message, Exception innerException)
            : base(message, innerException, ztjbj<geazb>.vltje)
        {
        }

        public override kxvvn Category => kxvvn.ghklc;
    }
}
