/*
 * Abstract base that makes subclasses implement GetValue; its constructor just forwards both
 * arguments to the base class.
 */
namespace qcfqf
{
    internal abstract class MailEntryBase : giups
    {
        public abstract jyhgh GetValue();

        public MailEntryBase(bddgq mail, uborw messageInfo)
            : base(mail, messageInfo)
        {
        }
    }
}
