/*
 * An exception that carries a reason code of type egtpw and two flags, exposed as wxwjl and jjjkh,
 * in addition to its message. Constructors without an isSafe argument leave jjjkh false. The copy
 * constructor wraps an existing instance as its inner exception and copies its flags, reason and
 * message.
 */
namespace jikdl
{
    class iowsr : System.Exception
    {
        private readonly bool isPublic;
        private readonly bool isSafe;
        private readonly egtpw reason;

        public bool wxwjl
        {
            get => isPublic;
        }

        public bool jjjkh
        {
            get => isSafe;
        }

        public egtpw hztak
        {
            get => reason;
        }

        public iowsr(iowsr innerException)
          : this(innerException.isPublic, innerException.reason, innerException.Message, innerException)
        {
            isSafe = innerException.jjjkh;
        }

        public iowsr(bool isPublic, egtpw reason, string message)
          : this(isPublic, reason, message, null)
        {
        }

        public iowsr(bool isPublic, bool isSafe, egtpw reason, string message)
          : this(isPublic, reason, message, null)
        {
            this.isSafe = isSafe;
        }

        public iowsr(bool isPublic, egtpw reason, string message, System.Exception innerException)
          : base(message, innerException)
        {
            this.isPublic = isPublic;
            this.reason = reason;
        }
    }
}
