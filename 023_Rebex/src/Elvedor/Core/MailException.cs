namespace Elvedor.Core
{
    /// <summary>
    /// Declared without a modifier, so it is internal; other assemblies cannot catch it by type.
    /// </summary>
    class MailException : System.Exception
    {
        public MailException() : base() { }

        public MailException(string msg) : base(msg) { }

        public MailException(string msg, System.Exception inner) : base(msg, inner) { }
    }
}
