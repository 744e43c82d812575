/*
 * Abstract search key whose conversion to a mail search key just returns the MailKey each subclass
 * supplies.
 */
namespace Rebex.Mail {
    internal abstract class ImapSearchKey : SearchKey {
        public abstract MailSearchKey MailKey {
            get;
        }

        public ImapSearchKey(SearchKeyType type, SearchKeyFlags flags) : base(type, flags) {
        }
        public override MailSearchKey ToMailSearchKey() {
            return MailKey;
        }
    }
}
