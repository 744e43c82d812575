/*
 * A Tls13Exception that always carries a fixed alert built from zrlxu.ozfbk, the same description
 * Tls13Error.DecodeError uses, and reports Category kxvvn.exqde.
 */
namespace jalledor
{
    using System;

    internal class Tls13DecodeException : Tls13Exception
    {
        /// <summary>
        /// Built once at type initialization and shared by every instance.
        /// </summary>
        private static readonly ztjbj<geazb> DefaultAlert = new geazb(lzdly.qcgdp, zrlxu.ozfbk);

        public Tls13DecodeException()
            : base(GetDefaultAlert())
        {
        }

        public Tls13DecodeException(string message)
            : base(message, GetDefaultAlert())
        {
        }

        public Tls13DecodeException(string message, Exception innerException)
            : base(message, innerException, GetDefaultAlert())
        {
        }

        public override kxvvn Category => kxvvn.exqde;

        private static ztjbj<geazb> GetDefaultAlert()
        {
            return DefaultAlert;
        }
    }
}
