namespace Rebex.Mail
{
    /// <summary>
    /// The error of reading or writing a mail message.
    /// </summary>
    public class MailException : System.Exception
    {
        public MailException() : base() { }

        public MailException(string msg) : base(msg) { }

        public MailException(string msg, System.Exception inner) : base(msg, inner) { }
    }
}
