/*
 * Lets subclasses supply only an abstract Value getter, which GetValue then returns unchanged, and
 * forwards both constructor arguments to the base class.
 */
namespace qcfqf
{
    internal abstract class MailEntryWithValue : MailEntryBase
    {
        public abstract jyhgh Value
        {
            get;
        }

        /// <summary>
        /// Each call reads Value again, so nothing is cached here.
        /// </summary>
        public override jyhgh GetValue()
        {
            return Value;
        }

        public MailEntryWithValue(bddgq mail, uborw messageInfo)
            : base(mail, messageInfo)
        {
        }
    }
}
