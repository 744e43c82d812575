/*
 * Implements zuukm's yajwa. Any non-null credentials pass. Without credentials, the answer is true
 * if alwaysAllow is set or if the configured account's wrscv differs from that of rdxzo.utnli.
 */
namespace rhrog
{
    public class UserSwitchPolicy : zuukm
    {
        private readonly bool alwaysAllow;
        private readonly rdxzo account;

        public UserSwitchPolicy(bool alwaysAllow, rdxzo account)
        {
            this.alwaysAllow = alwaysAllow;
            this.account = account ?? throw new System.ArgumentNullException(af.av(258));
        }

        public bool yajwa(
            mfpje context,
            rdxzo credentials
        )
        {
            if (credentials != null)
            {
                return true;
            }

            return alwaysAllow
                || account.wrscv != rdxzo.utnli.wrscv;
        }
    }
}
