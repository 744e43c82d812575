/*
 * A Tls13Exception that always carries one shared alert built from zrlxu.tlqlr, the description
 * Tls13Error.IllegalParameter also uses, and reports Category kxvvn.azpsa.
 */
namespace jalledor
{
    using System;

    internal class Tls13IllegalParameterException : Tls13Exception
    {
        /// <summary>
        /// Created once at type initialization and reused by every instance.
        /// </summary>
        private static readonly ztjbj<geazb> DefaultAlert = new geazb(lzdly.qcgdp, zrlxu.tlqlr);

        public Tls13IllegalParameterException()
            : base(GetDefaultAlert())
        {
        }

        public Tls13IllegalParameterException(string message)
            : base(message, GetDefaultAlert())
        {
        }

        public Tls13IllegalParameterException(string message, Exception innerException)
            : base(message, innerException, GetDefaultAlert())
        {
        }

        public override kxvvn Category => kxvvn.azpsa;

        private static ztjbj<geazb> GetDefaultAlert()
        {
            return DefaultAlert;
        }
    }
}
